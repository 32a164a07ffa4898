/*
 * Looks up device matching rules, either all of them or by device ID, and tells whether a Device
 * is a focuser.
 */
using System.Collections.Generic;

namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    public interface IDeviceLocatorMatchingRuleRepository<T>
    {
        bool IsFocuser(Device device);
        IEnumerable<BaseDeviceMatchingRule> GetAll();
        IEnumerable<T> GetByMatchingDeviceIDToDeviceIDFragment(string deviceid);
    }
}
