/*
 * Finds one mount over TCP and keeps it registered while its channel is healthy. Start launches a
 * loop that runs Attatch on the thread pool every five seconds while the platform reports at least
 * local network access. Each run uses a fixed device id, name and revision at MountAddress.
 * Attatch tries each matching rule in turn: it opens a channel on the rule's port and asks for an
 * acknowledgement. The first acknowledged rule yields a Device, which is stored, watched for
 * channel instability and announced through DeviceConnected. When a channel reports instability,
 * Detatch drops the device and raises DeviceDisconnected, and a later tick can attach it again.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Engine.DeviceLocator.Abstractions;
using Microsoft.Maui.Networking;
using Jallanor.CoreServices.Abstractions.Logging;
using System.Net.Http;

namespace Jallanor.Engine.DeviceLocator.Tcp
{
    public class TcpDeviceLocator : BaseDeviceLocator
    {
        private readonly IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule> deviceLocatorRuleRepository;
        private readonly TcpCommunicationChannel.Factory channelFactory;
        private readonly ILogger<TcpDeviceLocator> logger;

        private readonly IConnectivity connectivity;
        /// <summary>
        /// Attached devices keyed by device id. Every read and write of this dictionary happens
        /// under attachlocker.
        /// </summary>
        private readonly Dictionary<string, Device> connectedDevices;

        private object locker;

        /// <summary>
        /// The mount's address: the JALLANOR_MOUNT_ADDRESS environment variable, else the address
        /// the mount serves its own Wi-Fi network on.
        /// </summary>
        private static string MountAddress => Environment.GetEnvironmentVariable("JALLANOR_MOUNT_ADDRESS") ?? "192.168.137.1";

        public TcpDeviceLocator
        (
            IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule> deviceLocatorRuleRepository,
            TcpCommunicationChannel.Factory channelFactory,
            ILogger<TcpDeviceLocator> logger
        )
        {
            this.locker = new object();
            this.logger = logger;

            this.connectivity = Connectivity.Current;

            this.channelFactory = channelFactory;
            this.deviceLocatorRuleRepository = deviceLocatorRuleRepository;

            this.connectedDevices = new Dictionary<string, Device>();
        }

        private async Task StartDiscoveryAsync()
        {
            try
            {
                while (true)
                {
                    // NetworkAccess is an ordered enum, so this check passes for Local and the
                    // internet levels above it, and skips None and Unknown.
                    if (this.connectivity.NetworkAccess >= NetworkAccess.Local)
                    {
                        // Fire and forget: the loop doesn't wait for Attatch, so a slow attach can
                        // overlap the next tick. attachlocker makes the later call wait; it then
                        // finds the id already attached and only logs a warning.
                        _ = Task.Run(() => this.Attatch("NYXca57ddc4A", "JALLANOR_NYX", MountAddress, "A"));
                    }

                    // The loop has no exit condition; only an exception would reach the empty
                    // catch and end it.
                    await Task.Delay(TimeSpan.FromSeconds(5));
                }
            }
            catch (Exception)
            {
            }
        }

        bool UnstableChannelDetected = false;

        /// <summary>
        /// Runs when a channel that Attatch connected reports instability; the sender is that
        /// TcpCommunicationChannel.
        /// </summary>
        private void UnstableChannelDetectedHandler(object sender, EventArgs eventArgs)
        {
            this.UnstableChannelDetected = true;

            var tcpChannel = sender as TcpCommunicationChannel;

            // Under attachlocker, like Attatch, since the channel raises this on its own thread.
            lock (this.attachlocker)
            {
                // Finds the attached device whose Channel equals the sender. When none matches,
                // FirstOrDefault yields a default pair whose Value is null, and the check below
                // skips it; this happens, for example, on a second report after the device was
                // already detached.
                var connectedDevice = this.connectedDevices.Where(x => x.Value.Channel.Equals(tcpChannel)).FirstOrDefault();
                if (connectedDevice.Value != null)
                {
                    this.Detatch(connectedDevice.Value.DeviceID);
                    this.logger.Warn($"Device:[{connectedDevice.Value.DeviceID}]  Devicename:[{connectedDevice.Value.Name}] forcibly detatched. Reason unstable channel detected.");
                }
            }
        }

        private object attachlocker = new object();

        /// <summary>
        /// Holds attachlocker for the whole attempt, including network round trips, so instability
        /// handling and other attaches wait until it finishes.
        /// </summary>
        private void Attatch(string deviceID, string deviceName, string ip, string revision)
        {
            lock (this.attachlocker)
            {
                var sw = new Stopwatch();
                sw.Start();

                // An id that is already attached is skipped before any channel is opened.
                if (connectedDevices.ContainsKey(deviceID))
                {
                    this.logger.Warn($"Already Attached DeviceID:[{deviceID}] Devicename:[{deviceName}] IP:[{ip}]");
                    return;
                }

                // Rules are tried in the order the repository returns them. The first acknowledged
                // rule wins, and later rules aren't tried.
                foreach (var rule in this.deviceLocatorRuleRepository.GetByMatchingDeviceIDToDeviceIDFragment(deviceID))
                {
                    ICommunicationChannel channel = null;
                    try
                    {
                        // IPAddress.Parse throws on a malformed address. The outer catch logs that
                        // for this rule and then moves on to the next rule.
                        channel = this.channelFactory(IPAddress.Parse(ip), rule.Port);
                        (channel as IOpenableCommunicationChannel).Open();

                        string res = string.Empty;

                        // Worked example: try 1 gets "0", throws, and the channel is closed and
                        // reopened. Try 2 gets an unexpected reply, which is logged. Try 3 gets a
                        // reply the parser accepts and breaks out. The counter grows on every
                        // pass, so there are at most three sends.
                        int tryThreeTimesCount = 0;

                        while (tryThreeTimesCount < 3)
                        {
                            try
                            {
                                res = channel.Send(rule.AcknowledgementCommand);

                                if (rule.AcknowledgementResponseParser(res) == true)
                                {
                                    break;
                                }
                                else if (string.IsNullOrEmpty(res) || res.Equals("0")) /* Manual Timeout exception */
                                {
                                    // Thrown only to reach the catch below, which closes and
                                    // reopens the channel before the next try.
                                    throw new TimeoutException("Manual Timeout exception, response was empty. Maybe device needs more time to boot up.");
                                }
                                else
                                {
                                    this.logger.Debug($"DeviceID:[{deviceID}] at TCPIP:[{ip}] Actual AcknowledgementResponse:[{res}]");
                                }
                            }
                            catch
                            {
                                (channel as ICloseableCommunicationChannel).Close();

                                // Any failure in a try, whether a send error or the manual
                                // timeout, is logged with a one-based retry number. If reopening
                                // throws, the outer catch abandons this rule.
                                this.logger.Debug($"Timeout exception on Acknowledgement of Rule.DeviceName:[{rule.DeviceName}] " +
                                    $"DeviceID:[{deviceID}] at IP:[{ip}] Retry: {tryThreeTimesCount + 1}");

                                (channel as IOpenableCommunicationChannel).Open();
                            }

                            tryThreeTimesCount++;
                        }

                        // The last reply is checked again because the loop can end without a
                        // break. If the last try threw during Send, res still holds the reply from
                        // an earlier try, or the empty string.
                        if (rule.AcknowledgementResponseParser(res) == true)
                        {
                            // Every device built here gets the same fixed UniqueKey, so UniqueKey
                            // alone doesn't tell these devices apart.
                            var device = new Device(
                                new Guid("B4F9C89E-3FF4-4A6C-911F-7295A582BEDA"),
                                deviceID,
                                rule.DeviceName,
                                rule.DeviceFullName
                            );

                            try
                            {
                                // A failed firmware query or parse is logged and leaves the
                                // Device's default version 0.0 in place; attaching continues.
                                var firmwareResponse = channel.Send(rule.FirmwareCommand);
                                device.Firmware = rule.FirmwareResponseParser(firmwareResponse);
                            }
                            catch (Exception e)
                            {
                                this.logger.Error(e, $"Rule.DeviceName:[{rule.DeviceName}] " +
                                    $"DeviceID:[{deviceID}] at IP:[{ip}] failed to retrieve firmware.");
                            }

                            try
                            {
                                // A null revision throws here and is logged, which leaves the
                                // constructor's default revision in place.
                                device.Revision = revision.ToUpper();
                            }
                            catch (Exception e)
                            {
                                this.logger.Error(e, $"Rule.DeviceName:[{rule.DeviceName}] " +
                                    $"DeviceID:[{deviceID}] at IP:[{ip}] failed to retrieve Revision.");
                            }

                            // On success the channel stays open and now belongs to the device; it
                            // is not closed here.
                            device.Channel = channel;

                            var args = new DeviceConnectedEventArgs(device);
                            // The device is added under attachlocker before DeviceConnected is
                            // raised, so any tick arriving in the meantime sees the id and skips
                            // it.
                            this.connectedDevices.Add(deviceID, device);

                            this.logger.Trace($"Acknowledgement completed. Device found " +
                                $"[{rule.DeviceName}] at IP:[{ip}]");

                            sw.Stop();

                            this.logger.Trace($"DeviceID:[{deviceID}], Discover Time:[{sw.Elapsed.TotalSeconds}]");

                            (channel as TcpCommunicationChannel).UnstableChannelDetected += UnstableChannelDetectedHandler;

                            // Raised on the thread pool so that subscriber code doesn't run while
                            // attachlocker is held.
                            _ = Task.Run(() => OnDeviceConnected(args));

                            return;
                        }

                        // Not acknowledged after three tries: the channel is closed.
                        (channel as ICloseableCommunicationChannel).Close();
                    }
                    catch (Exception e)
                    {
                        // Any exception while setting up this rule lands here, such as a parse,
                        // open or reopen failure. The null-conditional Close covers a factory call
                        // that threw before channel was set. The loop then goes on to the next
                        // rule.
                        this.logger.Debug(e, $"Rule.DeviceName:[{rule.DeviceName}] DeviceID:[{deviceID}] at IP:[{ip}] not attached.");
                        (channel as ICloseableCommunicationChannel)?.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Unknown ids are ignored. The caller holds attachlocker.
        /// </summary>
        private void Detatch(string deviceid)
        {
            if (!this.connectedDevices.ContainsKey(deviceid))
            {
                return;
            }

            // The event data is built before removal, since the device is read from the
            // dictionary.
            var args = new DeviceDisconnectedEventArgs(this.connectedDevices[deviceid]);
            this.connectedDevices.Remove(deviceid);
            // Raised on another thread, one that doesn't hold attachlocker, so DeviceDisconnected
            // handlers don't run under the lock.
            _ = Task.Run(() => OnDeviceDisconnected(args));
        }

        public override void Start()
        {
            // Discovery runs on the thread pool, so Start returns at once.
            _ = Task.Run(StartDiscoveryAsync);
        }

        public override void Stop()
        {
        }
    }

    /// <summary>
    /// Adds the TCP port that Attatch opens the channel on for this rule.
    /// </summary>
    public class TcpDeviceLocatorMatchingRule : BaseDeviceMatchingRule
    {
        public int Port { get; set; }
    }
}
