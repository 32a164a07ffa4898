using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using HeadlessHost;
using Jallanor.Engine;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Core;
using Jallanor.Messages.Event;
using Jallanor.UI;
using Microsoft.Extensions.DependencyInjection;
using NYX101Mount;

namespace Jallanor.Tests
{
    /// <summary>
    /// The mount stand-in on loopback and the engine as MauiProgram joins it; the driver that
    /// DriverManager creates for the mount, started as App starts it.
    /// </summary>
    public sealed class MountFixture : IDisposable
    {
        public MountFixture()
        {
            // Set before the app is built or started, so anything reading this variable during
            // startup sees loopback.
            Environment.SetEnvironmentVariable("JALLANOR_MOUNT_ADDRESS", "127.0.0.1");
            this.Server = new MountServer(new Mount(), IPAddress.Loopback, 9998);
            this.Server.Start();
            PhoneServices.Install(TextWriter.Null, () => null);

            this.Services = MauiProgram.CreateMauiApp().Services;

            this.Events = this.Services.GetRequiredService<IDomainEventService>();
            // The handler may run on another thread; TryTake blocks this constructor until the
            // handler adds a device or the timeout passes.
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
        public Guid DeviceKey { get; }
        public INYX101Driver Driver { get; }

        public void Dispose()
        {
            // The driver is stopped while the server is still listening.
            this.Driver.Stop();
            this.Server.Dispose();
        }
    }
}
