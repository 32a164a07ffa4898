using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using Jallanor.CoreServices;
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.Engine;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Engine.DeviceLocator.Abstractions;
using Jallanor.Engine.DeviceLocator.Tcp;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.Messages.Event;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Networking;
using NYX101Mount;

namespace Jallanor.Tests
{
    /// <summary>
    /// The mount stand-in on loopback and the engine joined as the app joins it; the driver that
    /// DriverManager creates for the mount, started as App starts it.
    /// </summary>
    public sealed class MountFixture : IDisposable
    {
        public MountFixture()
        {
            Environment.SetEnvironmentVariable("JALLANOR_MOUNT_ADDRESS", "127.0.0.1");
            this.Server = new MountServer(new Mount(), IPAddress.Loopback, 9998);
            this.Server.Start();
            NetworkStandIn.Install();

            var services = new ServiceCollection();
            services.AddJallanorIoCExtensions().AddJallanorSerialization().AddJallanorMemoryStorage()
                .AddJallanorMessageBus().AddJallanorPolling().AddJallanorLogging().AddJallanorEncoding();
            services.AddScoped<DriverContext>();
            services.AddScoped<ICommunicationChannelRouter, CommunicationChannelRouter>();
            services.AddScoped<ICommunicationChannelProxy, CommunicationChannelProxy>();
            services.AddSingleton<DeviceLocatorManager>();
            services.AddSingleton<DriverManagerRepository>();
            services.AddSingleton<IDomainEventService, DomainEventService>();
            services.AddTransient<INYX101Driver, NYX101Driver>();
            services.AddScoped(typeof(DriverFactory<>));
            services.AddSingleton<DriverManager>();
            services.AddSingleton(typeof(IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule>), typeof(TcpDeviceLocatorMatchingRuleRepository));
            services.AddSingleton<BaseDeviceLocator, TcpDeviceLocator>(sp => new TcpDeviceLocator(
                sp.GetService<IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule>>(),
                (ip, port) => new TcpCommunicationChannel(ip, port, sp.GetService<ILogger<TcpCommunicationChannel>>()),
                sp.GetService<ILogger<TcpDeviceLocator>>()));
            services.AddSingleton<AppServer>();
            this.Services = services.BuildServiceProvider();

            this.Events = this.Services.GetRequiredService<IDomainEventService>();
            this.Events.Subscribe((type, data) => this.Published.Add((type, data)));
            var connected = new BlockingCollection<DeviceConnected>();
            this.Events.Subscribe<DeviceConnected>(connected.Add);
            this.Services.GetRequiredService<AppServer>().Start();

            if (!connected.TryTake(out var device, TimeSpan.FromSeconds(20)))
                throw new TimeoutException("The mount was not found.");
            this.DeviceKey = device.DeviceInfo.UniqueKey;
            this.Driver = this.Services.GetRequiredService<DriverManager>().GetDriver<INYX101Driver>(this.DeviceKey);
            this.Driver.Start();
        }

        public MountServer Server { get; }
        public Mount Mount => this.Server.Mount;
        public IServiceProvider Services { get; }
        public IDomainEventService Events { get; }
        public BlockingCollection<(string Type, object Data)> Published { get; } = new BlockingCollection<(string, object)>();
        public Guid DeviceKey { get; }
        public INYX101Driver Driver { get; }

        public void Dispose()
        {
            this.Driver.Stop();
            this.Server.Dispose();
        }
    }

    /// <summary>
    /// Answers MAUI's network check with an available Wi-Fi network.
    /// </summary>
    public class NetworkStandIn : IConnectivity
    {
        public static void Install()
        {
            typeof(Connectivity).GetMethod("SetCurrent", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new NetworkStandIn() });
        }

        public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
        public NetworkAccess NetworkAccess => NetworkAccess.Internet;
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
    }
}
