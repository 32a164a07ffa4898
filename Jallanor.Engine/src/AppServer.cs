/*
 * Starts and stops the engine's driver manager and device locator manager in mirrored order, and
 * announces each change with a domain event. Start brings up drivers before locators, and Stop
 * shuts locators down before drivers, so the driver manager is running for the whole time the
 * locators are. Each event is published only after both managers have returned.
 */
using Jallanor.Engine.DeviceLocator.Abstractions;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.Driver.Core;
using Jallanor.Messages.Event;

namespace Jallanor.Engine
{
    /// <summary>
    /// Starts the engine: the driver manager first, so it hears every device the locators find.
    /// </summary>
    public class AppServer
    {
        private readonly DriverManager driverManager;
        private readonly DeviceLocatorManager deviceLocatorManager;
        private readonly IDomainEventService domainEventService;

        public AppServer(DriverManager driverManager, DeviceLocatorManager deviceLocatorManager, IDomainEventService domainEventService)
        {
            this.driverManager = driverManager;
            this.deviceLocatorManager = deviceLocatorManager;
            this.domainEventService = domainEventService;
        }

        public void Start()
        {
            this.driverManager.Start();
            this.deviceLocatorManager.Start();
            // Published only after both Start calls return, so if either throws, no ServerStarted
            // event goes out.
            this.domainEventService.Publish(new ServerStarted());
        }

        public void Stop()
        {
            // Locators stop first, the reverse of Start, so the driver manager is still running
            // while the locators shut down.
            this.deviceLocatorManager.Stop();
            this.driverManager.Stop();
            this.domainEventService.Publish(new ServerStopped());
        }
    }
}
