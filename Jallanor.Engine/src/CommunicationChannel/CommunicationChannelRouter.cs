/*
 * Keeps the device's communication channels, at most one per channel type, and chooses one of them
 * as the active channel that GetChannel returns, preferring the serial port. Open and Close act on
 * every registered channel together. While the router is open, a Wi-Fi channel is polled every
 * five seconds for its signal strength, which is reported through SignalStrengthReported. The
 * dictionary, the active channel and the open flag change only under one lock, and all four events
 * are raised while that lock is held.
 */
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.CoreServices.Abstractions.Polling;
using Jallanor.Engine.Driver.NYX101;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jallanor.Engine.CommunicationChannel
{

    public class CommunicationChannelRouter : ICommunicationChannelRouter
    {
        /// <summary>
        /// Keyed by each channel's ChannelType, so the router holds at most one channel per type.
        /// </summary>
        private Dictionary<string, ICommunicationChannel> channels;
        /// <summary>
        /// Recomputed by CalculateActiveChannel after each add or remove, and null when no channel
        /// is registered.
        /// </summary>
        ICommunicationChannel activeChannel;
        private readonly object locker;
        /// <summary>
        /// Set by Open and cleared by Close; AddChannel reads it to decide whether a new channel is
        /// opened straight away.
        /// </summary>
        bool _isRouterOpen;

        private readonly IPollingService pollingService;
        /// <summary>
        /// Unique per router, so the poll name CommunicationChannelRouter.&lt;guid&gt; used by
        /// Open, Close and RemoveChannel belongs to this instance only.
        /// </summary>
        private readonly Guid PollingKey;

        public CommunicationChannelRouter(IPollingService pollingService)
        {
            this.locker = new object();
            _isRouterOpen = false;
            channels = new Dictionary<string, ICommunicationChannel>();
            this.pollingService = pollingService;
            this.PollingKey = Guid.NewGuid();
        }


        #region EVENTS
        /// <summary>
        /// Each event is raised synchronously on the calling thread while the router lock is held,
        /// so a handler must not wait on another thread that calls into this router.
        /// </summary>
        public event EventHandler<ChannelInfoEventArgs> ChannelAdded;
        public event EventHandler<ChannelInfoEventArgs> ChannelRemoved;
        public event EventHandler<ChannelInfoEventArgs> ActiveChannelChanged;
        public event EventHandler<WifiChannelEventArgs> SignalStrengthReported;

        private void OnChannelAdded(ICommunicationChannel channel)
        {
            ChannelAdded?.Invoke(this, new ChannelInfoEventArgs(channel));
        }
        private void OnChannelRemoved(ICommunicationChannel channel)
        {
            ChannelRemoved?.Invoke(this, new ChannelInfoEventArgs(channel));
        }
        private void OnActiveChannelChanged(ICommunicationChannel channel)
        {
            ActiveChannelChanged?.Invoke(this, new ChannelInfoEventArgs(channel));
        }
        private void OnSignalStrengthReported(int signalStregth)
        {
            SignalStrengthReported?.Invoke(this, new WifiChannelEventArgs(signalStregth));
        }
        #endregion

        public IChannelInfo ActiveChannel
        {
            // A channel that does not implement IChannelInfo shows up here as null even when it is
            // the active one.
            get => activeChannel as IChannelInfo;
        }

        /// <summary>
        /// Prefers the serial port when present; otherwise takes the first dictionary entry. With
        /// no channels there is no active channel.
        /// </summary>
        void CalculateActiveChannel()
        {
            var oldchannel = activeChannel;

            if (!channels.Any())
            {
                activeChannel = null;
            }
            else if (channels.ContainsKey(ChannelTypes.SerialPort))
            {
                activeChannel = channels[ChannelTypes.SerialPort];
            }
            else
            {
                activeChannel = channels.First().Value;
            }

            // Compares references, so the event fires only when a different object becomes active.
            // For example, removing the Wi-Fi channel while the serial port stays active raises
            // nothing, but removing the serial port while Wi-Fi is present raises it with the
            // Wi-Fi channel.
            if (oldchannel != activeChannel)
                OnActiveChannelChanged(activeChannel);
        }

        public bool HasAvailableChannels()
        {
            return channels.Any();
        }

        /// <summary>
        /// This is a lazy iterator: each channel is cast to IChannelInfo only as the caller
        /// enumerates, and a channel that does not implement it throws InvalidCastException at that
        /// point.
        /// </summary>
        public IEnumerable<IChannelInfo> AvailableChannels
        {
            get
            {
                foreach (var channel in channels)
                {
                    yield return (IChannelInfo)channel.Value;
                }
            }
        }

        public void AddChannel(ICommunicationChannel channel)
        {
            lock (this.locker)
            {
                // A type that is already present makes Add throw ArgumentException before any
                // event, leaving the router unchanged.
                channels.Add(channel.ChannelType, channel);

                OnChannelAdded(channel);

                // A channel added after Open is opened at once through Open, so it joins in the
                // router's open state and a Wi-Fi channel gets its signal poll. The channel must
                // implement IOpenableCommunicationChannel.
                if (_isRouterOpen)
                {
                    // Open walks every registered channel again, not only the new one;
                    // TcpCommunicationChannel.Open returns at once when it is already connected.
                    Open();
                }

                // Runs after Open, so an added channel is already open by the time it may become
                // active and its change event fires.
                CalculateActiveChannel();
            }
        }

        public void Open()
        {
            lock (this.locker)
            {
                // Keys are channel types, so at most one entry is the Wi-Fi channel and the poll
                // is registered at most once per call.
                foreach (var channel in channels)
                {
                    if (channel.Value.IsTCPOverWifi())
                    {
                        // Polls every five seconds; the name must match the one Close and
                        // RemoveChannel remove.
                        pollingService.Add($"{nameof(CommunicationChannelRouter)}.{PollingKey}", TimeSpan.FromSeconds(5), () =>
                         {
                             // Checked again on each tick, under the lock, because the Wi-Fi channel
                             // may be removed between polls.
                             lock (this.locker)
                             if (channels.ContainsKey(ChannelTypes.TCP_WIFI))
                             {
                                 // Sends the query over the Wi-Fi channel itself and takes the
                                 // second colon-separated field of the parsed reply as the integer
                                 // strength; a reply without a colon throws at the [1] index.
                                 var signalstregth = channels[ChannelTypes.TCP_WIFI].Send(":WL?#").ParseResponse().Split(':')[1].ParseSafeToInt();
                                 OnSignalStrengthReported(signalstregth);
                             }
                         }, WaitPolicy.WaitThenInvoke);
                    }

                    (channel.Value as IOpenableCommunicationChannel).Open();
                }

                // Set only after every channel has opened. If one channel throws, the flag keeps
                // its old value and the channels after it are not opened.
                _isRouterOpen = true;
            }
        }

        /// <summary>
        /// Closes the channels but keeps them registered, so a later Open reopens the same set. The
        /// Wi-Fi signal poll stops, and a later Open starts it again.
        /// </summary>
        public void Close()
        {
            lock (this.locker)
            {
                pollingService.Remove($"{nameof(CommunicationChannelRouter)}.{PollingKey}");

                foreach (var channel in channels)
                {
                    (channel.Value as ICloseableCommunicationChannel).Close();
                }

                _isRouterOpen = false;
            }
        }

        public void RemoveChannel(string channelType)
        {
            lock (this.locker)
            {
                // An unknown type throws here before anything is closed or removed.
                if (!channels.ContainsKey(channelType))
                {
                    throw new InvalidOperationException($"Channel Type [{channelType}] cannot removed from CommunicationChannelRouter. Doesn't exist.");
                }

                //Close the channel first.
                (channels[channelType] as ICloseableCommunicationChannel).Close();

                // Only the Wi-Fi channel has a poll, so the poll is removed only for that type.
                if (channelType.IsTCPOverWifi())
                {
                    pollingService.Remove($"{nameof(CommunicationChannelRouter)}.{PollingKey}");
                }

                // The instance is read before removal so the removed event can carry it; the
                // channel is closed but not disposed.
                var channel = channels[channelType];
                channels.Remove(channelType);
                OnChannelRemoved(channel);

                // May move the active channel, for example from the serial port to Wi-Fi, and
                // raises ActiveChannelChanged with null when the last channel goes.
                CalculateActiveChannel();
            }
        }

        /// <summary>
        /// May return null when no channel is registered. It can also return a channel that was
        /// just closed.
        /// </summary>
        public ICommunicationChannel GetChannel()
        {
            lock (this.locker)
            {
                return activeChannel;
            }
        }
    }
}
