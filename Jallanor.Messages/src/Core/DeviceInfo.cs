/*
 * Describes a device by a Guid key, short and full names, device ID, firmware and revision, all as
 * settable values.
 */
using System;

namespace Jallanor.Messages.Core
{
    public class DeviceInfo
    {
        public Guid UniqueKey { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string DeviceID { get; set; }
        public string Firmware { get; set; }
        public string Revision { get; set; }
    }

}
