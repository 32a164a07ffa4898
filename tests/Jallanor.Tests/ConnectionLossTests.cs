/*
 * Checks how the engine reacts when the link to the mount goes away. Disposing the mount server
 * must produce a DeviceDisconnected event for the fixture's device and leave its driver stopped. A
 * channel router must report the mount's signal strength for a channel added while it is open, and
 * must send no more signal polls once it is closed. The tests wait on blocking collections with
 * time limits, except where a quiet period has to be proven with a fixed sleep.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Threading;
using Jallanor.CoreServices.Logging;
using Jallanor.CoreServices.Polling;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Messages.Event;
using NYX101Mount;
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
            // Events arrive on another thread, so they go into a blocking collection that the test
            // can wait on.
            fixture.Events.Subscribe<DeviceDisconnected>(disconnected.Add);

            fixture.Server.Dispose();

            // The 60 second limit leaves time for the loss to be noticed. TryTake returns false
            // rather than throwing if nothing arrives.
            Assert.True(disconnected.TryTake(out var lost, TimeSpan.FromSeconds(60)));
            Assert.Equal(fixture.DeviceKey, lost.DeviceInfo.UniqueKey);
            Assert.False(fixture.Driver.IsStarted);
        }

        [Fact]
        public void RouterPollsTheSignalOfAChannelAddedWhileOpenUntilClosed()
        {
            using var server = new MountServer(new Mount(), IPAddress.Loopback, 9997);
            server.Start();
            var channel = new TcpCommunicationChannel(IPAddress.Loopback, 9997, new NLogLogger<TcpCommunicationChannel>());
            var router = new CommunicationChannelRouter(new PollingService(new NLogLogger<PollingService>()));
            var signals = new BlockingCollection<int>();
            router.SignalStrengthReported += (s, e) => signals.Add(e.SignalStrength);
            router.Open();
            router.AddChannel(channel);
            Assert.True(signals.TryTake(out var signal, 7000));
            Assert.Equal(-45, signal);
            router.Close();
            // A poll left running would reopen the channel on its next tick and reach the mount
            // on the one after.
            var polls = server.Mount.Received.Count(c => c == ":WL?#");
            // The sleep must outlast two polling intervals, so that a poll still running would
            // raise the count.
            Thread.Sleep(11000);
            Assert.Equal(polls, server.Mount.Received.Count(c => c == ":WL?#"));
        }
    }
}
