/*
 * Pairs one device with a list of firmware entries, each holding only a version string.
 */
using System;

namespace Jallanor.Messages.Core
{
    public class DeviceFirmwareUpdateInfo
    {
        public DeviceInfo Device { get; set; }
        public FirmwareInfo[] Firmwares { get; set; }

    }

    public class FirmwareInfo
    {
        public string Version { get; set; }
    }
}
