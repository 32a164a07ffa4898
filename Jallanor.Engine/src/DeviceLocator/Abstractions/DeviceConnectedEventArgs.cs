/*
 * Event data naming the device that a locator has just reported as connected.
 */
using System;

namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    public class DeviceConnectedEventArgs : EventArgs
    {
        public DeviceConnectedEventArgs(Device device)
        {
            this.Device = device;
        }

        public Device Device { get; private set; }
    }
}
