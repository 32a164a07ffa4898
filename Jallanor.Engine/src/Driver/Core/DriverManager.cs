/*
 * Keeps one driver object per device key and ties its life to the device locator's connect and
 * disconnect events. Start subscribes the two handlers. A connect either adds the new channel to
 * the router of the driver already held for that key, or resolves a driver type found by name in a
 * new lifetime scope and stores it. A disconnect removes that channel and, once the router has
 * none left, stops the driver, publishes DeviceDisconnected and drops it. Only the two handlers
 * take the lock. Stop and Dispose stop every standard driver, unsubscribe and clear the
 * repository, after which Start can subscribe again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jallanor.CoreServices.Abstractions.IoC;
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.DeviceLocator.Abstractions;
using Jallanor.Engine.DomainEvents;
using Jallanor.Messages.Core;
using Jallanor.Messages.RJes;
using Jallanor.Messages.RJes.Exceptions;
using Jallanor.Shared.Common.Exceptions;
using Jallanor.Messages.Event;

namespace Jallanor.Engine.Driver.Core
{
    /// <summary>
    /// It manage communication channel routine and discovery Driver component that work as plugin.
    /// </summary>
    public class DriverManager : IDisposable
    {
        private readonly ILogger<DriverManager> logger;
        private readonly DeviceLocatorManager deviceLocatorManager;
        private readonly DriverManagerRepository repository;
        private readonly IDependencyContainer dependencyContainer;
        private readonly IDomainEventService domainEventService;
        private bool autoStartI2CMasterDriver;
        private object locker;

        public DriverManager(ILogger<DriverManager> logger,
            DeviceLocatorManager deviceLocatorManager,
            DriverManagerRepository repository,
            IDependencyContainer dependencyContainer,
            IDomainEventService domainEventService)
        {
            this.dependencyContainer = dependencyContainer;
            this.domainEventService = domainEventService;
            this.repository = repository;
            this.deviceLocatorManager = deviceLocatorManager;
            this.locker = new object();
            this.logger = logger;
            this.autoStartI2CMasterDriver = false;            
        }

        /// <summary>
        /// When a Driver is Connected, Added new Driver that matched device and Registerd it to ChannelRouter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DeviceLocatorManager_DeviceConnected(object sender, DeviceConnectedEventArgs e)
        {
            lock(locker)
            {
                // A stored driver for this key means the device is seen again or over another
                // channel; it keeps the same driver and only gains a channel.
                var monitored = this.repository.Get(e.Device.UniqueKey);
                if (monitored != null)
                {
                    var driver = monitored as IStandardDriver;
                    var channelRouter = driver.Channel.Router;
                    channelRouter.AddChannel(e.Device.Channel);
                    // Returning here also skips the DeviceConnected publish below, so adding a
                    // channel to a known device raises no event.
                    return;
                }
                else
                {
                    // The scope name embeds the device name and key, e.g. a device named Foo gives
                    // DriverManager.Foo.<key>; the router, context, proxy and driver below are all
                    // resolved from this scope.
                    using (var lifetimeScope = this.dependencyContainer.BeginLifetimeScope($"DriverManager.{e.Device.Name}.{e.Device.UniqueKey}"))
                    {
                        var device = e.Device;
                        var channelRouter = lifetimeScope.Resolve<ICommunicationChannelRouter>();
                        channelRouter.AddChannel(e.Device.Channel);

                        var driverContext = lifetimeScope.Resolve<DriverContext>();
                        var proxy = lifetimeScope.Resolve<ICommunicationChannelProxy>();

                        // The context is filled in here, before the driver is resolved from the
                        // same scope further down.
                        driverContext.ChannelProxy = proxy;
                        driverContext.UniqueKey = device.UniqueKey;
                        driverContext.Revision = device.Revision;
                        driverContext.MetaData = device.MetaDataCollection;
                        if (!this.repository.Exist(driverContext.UniqueKey)) // Newly Connection
                        {
                            // Lookup is by type name only: for a device named Foo, any type in
                            // this assembly whose name starts with IFooDriver matches, and the
                            // first in GetTypes order is used.
                            var registeredDriver = Assembly.GetExecutingAssembly().GetTypes()
                                .Where(t => t.Name.StartsWith("I" + device.Name + "Driver"))
                                .FirstOrDefault();
                            
                            if(registeredDriver == null)
                            {
                                this.logger.Warn("Not found Driver for device: " + device.Name);
                                // No matching type means nothing is stored and no DeviceConnected
                                // event is published; the lock is released as the method leaves.
                                return;
                            }

                            var driver = lifetimeScope.Resolve(registeredDriver);

                            this.repository.Add(driverContext.UniqueKey, driver);
                        }
                    }
                }
            }
            // Published after the lock is released, so subscribers run without holding it.
            domainEventService.Publish(new DeviceConnected()
            {
                DeviceInfo = new DeviceInfo()
                {
                    UniqueKey = e.Device.UniqueKey,
                    Name = e.Device.Name,
                    FullName = e.Device.FullName,
                    DeviceID = e.Device.DeviceID,
                    Firmware = e.Device.Firmware.ToString(),
                    Revision = e.Device.Revision
                }
            });
        }

        public void Stop()
        {
            Dispose();
        }
        
        public void Start()
        {
            // Calling Start twice adds each handler twice, so every event would then be handled
            // twice.
            this.deviceLocatorManager.DeviceConnected += DeviceLocatorManager_DeviceConnected;
            this.deviceLocatorManager.DeviceDisconnected += DeviceLocatorManager_DeviceDisconnected;
        }

        /// <summary>
        /// Check for matched driver with deviceType Connected then Call the IStandardDriver.Stop() to turn off driver if it is applicable. 
        /// then To remove Driver in Repository.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DeviceLocatorManager_DeviceDisconnected(object sender, DeviceDisconnectedEventArgs e)
        {
            // The same lock as the connect handler, so the repository and the router are not
            // changed by both at once.
            lock (locker)
            {
                // A missing key, or a stored value that is not an IStandardDriver, skips straight
                // to the removal below.
                var driver = this.repository.Get(e.Device.UniqueKey) as IStandardDriver;
                if(driver != null)
                {
                    // Channels are removed by their type, so a device reached over several
                    // channels keeps its driver while any one is left.
                    driver.Channel.Router.RemoveChannel(e.Device.Channel.ChannelType);
                
                    if (driver.Channel.Router.HasAvailableChannels())
                    {
                        // Returning here keeps the driver in the repository and publishes nothing;
                        // only removing the last channel stops and drops it.
                        return;
                    }
                    driver.Stop();

                    domainEventService.Publish(new DeviceDisconnected()
                    {
                        DeviceInfo = new DeviceInfo()
                        {
                            UniqueKey = e.Device.UniqueKey,
                            Name = e.Device.Name,
                            FullName = e.Device.FullName,
                            DeviceID = e.Device.DeviceID,
                            Firmware = e.Device.Firmware.ToString(),
                            Revision = e.Device.Revision
                        }
                    });
                }
                // Removing an absent key does nothing, so a repeated disconnect for the same key
                // changes nothing here.
                this.repository.Remove(e.Device.UniqueKey);
            }
        }

        /// <summary>
        /// Throws JallanorException with _1101 if the key is missing, or _1102 if the driver has the
        /// wrong type.
        /// </summary>
        public T GetDriver<T>(Guid uniqueID) where T : class
        {
            var monitored = this.repository.Get(uniqueID);
            if (monitored != null)
            {
                var instance = monitored as T;
                if (instance != null)
                {
                    return instance;
                }

                var exception = new JallanorException(ExceptionMessageRepository._1102, uniqueID);
                // Each failure is logged with the method name before being thrown, so it shows in
                // the log even when a caller catches it.
                this.logger.Error(exception, $"On {nameof(this.GetDriver)}<T>()");
                throw exception;
            }
            else
            {
                var exception = new JallanorException(ExceptionMessageRepository._1101, uniqueID);
                this.logger.Error(exception, $"On {nameof(this.GetDriver)}<T>()");
                throw exception;
            }
        }

        public IEnumerable<T> GetDriversOf<T>() where T : class
        {
            // The body runs lazily, as the caller enumerates; GetAll hands out the dictionary's
            // live values, so adding or removing a driver during that enumeration makes it throw
            // InvalidOperationException.
            foreach(var item in this.repository.GetAll())
            {
                var instance = item as T;
                if (instance != null)
                {
                    yield return instance;
                }
            }
        }

        public void EnableAutoStartI2CMasterDriver()
        {
            this.autoStartI2CMasterDriver = true;
        }

        public void DisableAutoStartI2CMasterDriver()
        {
            this.autoStartI2CMasterDriver = false;
        }

        public void StartAllI2CMasterDrivers()
        {
            // GetAllI2CMasterDrivers returns a copied list, and each Start has its own try, so one
            // failure is logged as a warning and the remaining drivers are still started.
            foreach(var driver in this.repository.GetAllI2CMasterDrivers())
            {
                try
                {
                    (driver as IStandardDriver).Start();
                }
                catch (Exception e)
                {
                    this.logger.Warn(e, "Error on StartAllI2CMasterDrivers");
                }
            }
        }

        public void StopAllI2CMasterDrivers()
        {
            // Same pattern as the start loop: a failing Stop is logged and the loop moves on to
            // the next driver.
            foreach (var driver in this.repository.GetAllI2CMasterDrivers())
            {
                try
                {
                    (driver as IStandardDriver).Stop();
                }
                catch (Exception e)
                {
                    this.logger.Warn(e, "Error on StopAllI2CMasterDrivers");
                }
            }
        }

        public void Dispose()
        {
            // GetStandardDrivers returns a copy, but these Stop calls are not guarded: an
            // exception from one leaves Dispose before the later drivers are stopped, the handlers
            // detached and the repository cleared.
            var drivers = this.repository.GetStandardDrivers();
            foreach(var driver in drivers)
            {
                driver.Stop();
            }
            this.deviceLocatorManager.DeviceConnected -= DeviceLocatorManager_DeviceConnected;
            this.deviceLocatorManager.DeviceDisconnected -= DeviceLocatorManager_DeviceDisconnected;
            this.repository.Clear();
        }
    }
}
