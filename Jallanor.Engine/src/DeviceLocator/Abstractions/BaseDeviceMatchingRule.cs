using System;

namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    /// <summary>
    /// Describes how to recognise and query one kind of device over a channel.
    /// </summary>
    public class BaseDeviceMatchingRule
    {
        /// <summary>
        /// this property will match with DeviceID's 9th to 18th strings
        /// </summary>
        public string DeviceIDFragment { get; set; }

        /// <summary>
        /// Device name or 0 to up to 16 it will match with DeviceID's 1th to 10th strings
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Device name or 0 to up to 16 it will match with DeviceID's 1th to 10th strings
        /// </summary>
        public string DeviceFullName { get; set; }


        /// <summary>
        /// when connected to device, driver will verify device by this command
        /// </summary>
        public string AcknowledgementCommand { get; set; }

        /// <summary>
        /// division 
        /// true : pass connected device counting
        /// false: not pass connected device counting
        /// </summary>
        public Func<string, bool> AcknowledgementResponseParser { get; set; }

        public string FirmwareCommand { get; set; }

        public Func<string, Version> FirmwareResponseParser { get; set; }

        public string RebootCommand { get; set; }

        public TimeSpan BootTime { get; set; }
    }
}
