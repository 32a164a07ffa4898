/*
 * Identifies a device that does not respond by a temporary Guid, its bus description and its ID.
 */
using System;
namespace Jallanor.Messages.Core
{
    public class UnresponsiveDeviceInfo
    {
        public Guid TemporaryUniqueKey { get; set; }
        public string BusDescription { get; set; }
        public string DeviceID { get; set; }
    }
}
