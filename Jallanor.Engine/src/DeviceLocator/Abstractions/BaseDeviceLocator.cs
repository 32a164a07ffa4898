/*
 * Base for device locators. Subclasses implement Start and Stop and report devices by calling
 * OnDeviceConnected and OnDeviceDisconnected. These raise the public events with the locator as
 * sender and do nothing when no handler is attached.
 */
using System;

namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    public abstract class BaseDeviceLocator
    {
        public event EventHandler<DeviceConnectedEventArgs> DeviceConnected;
        public event EventHandler<DeviceDisconnectedEventArgs> DeviceDisconnected;

        protected void OnDeviceConnected(DeviceConnectedEventArgs args)
        {
            this.DeviceConnected?.Invoke(this, args);
        }

        protected void OnDeviceDisconnected(DeviceDisconnectedEventArgs args)
        {
            this.DeviceDisconnected?.Invoke(this, args);
        }

        public abstract void Start();
        public abstract void Stop();
    }
}
