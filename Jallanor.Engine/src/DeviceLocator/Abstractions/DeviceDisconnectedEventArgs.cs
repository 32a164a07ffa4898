/*
 * Event data naming the device that a locator has just reported as disconnected.
 */
using System;

namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    public class DeviceDisconnectedEventArgs : EventArgs
    {
        public DeviceDisconnectedEventArgs(Device device)
        {
            this.Device = device;
        }

        public Device Device { get; private set; }
    }
}
