/*
 * Combines several device locators into one. Start subscribes to each locator's connect and
 * disconnect events and then starts it. The handlers update a dictionary keyed by UniqueKey and
 * raise the same event again from the manager, so subscribers see the manager as sender. Stop
 * reverses this. The Started flag turns a repeated Start or Stop into a logged no-op, which stops
 * handlers being attached twice and events being delivered twice. The handlers run on whatever
 * thread the locator raises its events on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jallanor.Engine.DomainEvents;
using Jallanor.CoreServices.Abstractions.Logging;

namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    public class DeviceLocatorManager : BaseDeviceLocator
    {
        private readonly IEnumerable<BaseDeviceLocator> deviceLocators;
        /// <summary>
        /// Devices currently reported as connected, keyed by UniqueKey. A device reported twice is
        /// stored once, and the first object is kept.
        /// </summary>
        private readonly Dictionary<Guid, Device> connectedDevices;
        private readonly ILogger<DeviceLocatorManager> logger;
        private bool Started;
        private readonly IDomainEventService domainEventService;

        /// <summary>
        /// A lazy projection over the live dictionary, not a copy, so later connects and
        /// disconnects show through.
        /// </summary>
        public IEnumerable<Device> ConnectedDevices { get => this.connectedDevices.Select(x => x.Value); }

        public DeviceLocatorManager(IEnumerable<BaseDeviceLocator> deviceLocators, ILogger<DeviceLocatorManager> logger, IDomainEventService domainEventService)
        {
            this.domainEventService = domainEventService;

            this.logger = logger;

            this.deviceLocators = deviceLocators;

            this.connectedDevices = new Dictionary<Guid, Device>();
        }

        /// <summary>
        /// Removes the device if it is known and forwards the event either way, so reports of
        /// unknown devices still reach subscribers.
        /// </summary>
        private void DeviceLocator_DeviceDisconnected(object sender, DeviceDisconnectedEventArgs e)
        {
            if (this.connectedDevices.ContainsKey(e.Device.UniqueKey))
            {
                this.connectedDevices.Remove(e.Device.UniqueKey);
            }

            this.OnDeviceDisconnected(e);
        }

        /// <summary>
        /// A duplicate key leaves the stored device in place, but the event is still forwarded.
        /// </summary>
        private void DeviceLocator_DeviceConnected(object sender, DeviceConnectedEventArgs e)
        {
            if (!this.connectedDevices.ContainsKey(e.Device.UniqueKey))
            {
                this.connectedDevices.Add(e.Device.UniqueKey, e.Device);
            }

            this.OnDeviceConnected(e);
        }

        public override void Start()
        {
            if (this.Started)
            {
                this.logger.Warn("DeviceLocatorManager is already running.");
                return;
            }

            foreach (var locator in this.deviceLocators)
            {
                locator.DeviceConnected += DeviceLocator_DeviceConnected;
                locator.DeviceDisconnected += DeviceLocator_DeviceDisconnected;
                locator.Start();
            }

            this.Started = true;
            this.logger.Trace("DeviceLocatorManager started.");
        }

        public override void Stop()
        {
            if (!this.Started)
            {
                this.logger.Warn("You can't stop DeviceLocatorManager, is not running.");
                return;
            }

            // Entries are dropped without raising DeviceDisconnected for them.
            this.connectedDevices.Clear();

            foreach (var locator in this.deviceLocators)
            {
                // Handlers are detached before each locator stops, so events raised while a
                // locator is stopping are no longer forwarded.
                locator.DeviceConnected -= DeviceLocator_DeviceConnected;
                locator.DeviceDisconnected -= DeviceLocator_DeviceDisconnected;
                locator.Stop();
            }

            this.Started = false;
            this.logger.Trace("DeviceLocatorManager stopped.");
        }
    }
}
