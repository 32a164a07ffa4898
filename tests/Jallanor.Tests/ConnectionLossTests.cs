using System;
using System.Collections.Concurrent;
using Jallanor.Messages.Event;
using Xunit;

namespace Jallanor.Tests
{
    public class ConnectionLossTests
    {
        [Fact]
        public void LosingTheMountDetachesTheDeviceAndStopsItsDriver()
        {
            using var fixture = new MountFixture();
            var disconnected = new BlockingCollection<DeviceDisconnected>();
            fixture.Events.Subscribe<DeviceDisconnected>(disconnected.Add);

            fixture.Server.Dispose();

            Assert.True(disconnected.TryTake(out var lost, TimeSpan.FromSeconds(60)));
            Assert.Equal(fixture.DeviceKey, lost.DeviceInfo.UniqueKey);
            Assert.False(fixture.Driver.IsStarted);
        }
    }
}
