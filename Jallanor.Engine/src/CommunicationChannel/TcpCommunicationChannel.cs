/*
 * Speaks a line-based text protocol to one fixed TCP address and port, with every public operation
 * serialised on one lock. Open connects, giving up after one second, and builds an auto-flushing
 * writer and a reader over the network stream. Each exchange runs through
 * ReEstablishTcpConnection: success resets a PacketLossCounter, while any exception is swallowed,
 * counted and followed by a full reconnect. After fifteen failures in a row,
 * UnstableChannelDetected is raised and further failures are only counted until a call succeeds. A
 * failed call does not throw, and the Send overloads then return an empty string.
 */
using Jallanor.CoreServices.Abstractions.Logging;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Jallanor.Engine.CommunicationChannel
{
    public class TcpCommunicationChannel : ICommunicationChannel, IOpenableCommunicationChannel, ICloseableCommunicationChannel, ITCPChannelInfo
    {
        private readonly IPAddress _IPAddress;
        private readonly int _Port;

        /// <summary>
        /// Null until Initialize and again after Disconnect; IsInitialized tests only this field.
        /// </summary>
        TcpClient TcpClient;
        object locker;

        /// <summary>
        /// Replaced on every Connect. Disconnect does not clear the stream fields, so after Close
        /// they point at the disposed stream, and a call made then throws into the reconnect path.
        /// </summary>
        NetworkStream NetworkStream;
        StreamWriter StreamWriter;
        StreamReader StreamReader;

        private readonly ILogger<TcpCommunicationChannel> logger;

        /// <summary>
        /// Taken inside the catch of ReEstablishTcpConnection, around counting and reconnecting.
        /// </summary>
        object reEstablishlocker = new object();

        PacketLossCounter packetLossCounter;

        public TcpCommunicationChannel(IPAddress iPAddress, int port, ILogger<TcpCommunicationChannel> logger)
        {
            this.logger = logger;
            _Port = port;
            _IPAddress = iPAddress;
            locker = new object();
            // Threshold 14: the 15th failed call in a row raises UnstableChannelDetected.
            packetLossCounter = new PacketLossCounter(14, logger, OnUnstableChannel);
        }

        public delegate TcpCommunicationChannel Factory(IPAddress iPAddress, int port);

        public event EventHandler UnstableChannelDetected;
        /// <summary>
        /// Raised synchronously from inside PacketLossCounter.Increase, with the counter's lock and
        /// this channel's locks held.
        /// </summary>
        public void OnUnstableChannel()
        {
            if (this.UnstableChannelDetected != null)
            {
                this.UnstableChannelDetected(this, EventArgs.Empty);
            }
        }

        bool IsInitialized()
        {
            if (this.TcpClient == null)
                return false;

            return true;
        }

        void Initialize()
        {
            logger.Trace("Initializing TCP.");

            // Two-second send and receive timeouts; a read that waits longer throws IOException
            // and goes to the reconnect path.
            this.TcpClient = new TcpClient
            {
                ReceiveTimeout = 2000,
                SendTimeout = 2000
            };

            logger.Trace("TCP Initialized.");
        }

        void Connect()
        {
            logger.Trace("Connecting TCP.");

            // Waits up to one second. If the attempt has not finished by then, Connected is false
            // and the throw below follows; a faulted attempt makes Wait throw AggregateException
            // instead.
            TcpClient.ConnectAsync(this._IPAddress, this._Port).Wait(TimeSpan.FromSeconds(1));

            if (this.TcpClient.Connected)
            {
                NetworkStream = TcpClient.GetStream();
                StreamWriter = new StreamWriter(NetworkStream)
                {
                    AutoFlush = true
                };
                StreamReader = new StreamReader(NetworkStream);

                logger.Trace("TCP Connected.");
            }
            else
            {
                logger.Trace("TCP Connection Failed.");
                throw new Exception("TCP Connection Failed.");
            }
        }

        void Disconnect()
        {
            logger.Trace("Disconnecting TCP.");

            // Nothing to do when the client was never initialized or is already disconnected.
            if (this.TcpClient == null)
                return;

            TcpClient.Close();
            TcpClient = null;

            // Pauses 200 ms after closing, while the caller still holds the channel lock.
            System.Threading.Thread.Sleep(200);

            logger.Trace("TCP Disconnected.");
        }

        /// <summary>
        /// Every instance reports TCP_WIFI, so the router treats it as the Wi-Fi channel and polls
        /// its signal.
        /// </summary>
        public string ChannelType => ChannelTypes.TCP_WIFI;

        public IPAddress IPAddress => _IPAddress;

        public int Port => _Port;

        void ReEstablishTcpConnection(Action action)
        {
            try
            {
                action();
                // Reached only when the action completes without throwing.
                this.packetLossCounter.Reset();
            }
            catch (Exception)
            {

                lock (this.reEstablishlocker)
                {
                    // For example, after 14 earlier failures this is the 15th: the counter raises
                    // the event, and the method returns below without reconnecting.
                    this.packetLossCounter.Increase();

                    if (this.packetLossCounter.HasReachedLimit())
                    {
                        logger.Info("The TcpChannel has lost too many packets.");
                        return;
                    }

                    logger.Info("Reconnecting.");
                    try
                    {
                        // A new client is made each time because Disconnect drops the old one. If
                        // Connect throws, the failure is only logged, and the next call fails into
                        // this path again.
                        Disconnect();
                        Initialize();
                        Connect();
                        logger.Info("Reconnected.");
                    }
                    catch (Exception)
                    {
                        logger.Info("Reconnecting Failed.");
                    }
                }
            }

        }
        public void Open()
        {
            lock (this.locker)
            {

                // Already connected, so there is nothing to do; this lets the router call Open on
                // every channel each time one is added.
                if (IsInitialized() && TcpClient.Connected)
                    return;

                // A client whose earlier connect failed or timed out cannot connect again, so it is
                // closed and a new one made.
                Disconnect();
                Initialize();
                // Unlike a call through ReEstablishTcpConnection, a failed connect here throws to
                // the caller.
                Connect();
            }
        }

        public void Close()
        {
            lock (this.locker)
            {
                Disconnect();
            }
        }

        public string Send(string cmd)
        {
            lock (this.locker)
            {
                string data = string.Empty;
                // If the peer has closed the connection, ReadLine returns null without throwing,
                // so this Send returns null and counts as a success.
                ReEstablishTcpConnection(() =>
                {
                    StreamWriter.WriteLine(cmd);
                    // One reader per connection, so bytes it buffers beyond the first line stay
                    // for the next exchange.
                    data = StreamReader.ReadLine();
                });

                return data;
            }
        }

        public string Send(string cmd, TimeSpan waituntil)
        {
            lock (this.locker)
            {
                string data = string.Empty;
                ReEstablishTcpConnection(() =>
                 {
                     // Both timeouts change for this exchange only; for example, 10 s becomes
                     // 10000 ms. They go back to the 2000 ms set in Initialize afterwards.
                     NetworkStream.ReadTimeout = (int)waituntil.TotalMilliseconds;
                     NetworkStream.WriteTimeout = (int)waituntil.TotalMilliseconds;
                     // The nested Send takes the same lock again, which Monitor allows, and runs
                     // its own ReEstablishTcpConnection. A failure is handled and counted in
                     // there, so this outer action finishes and resets the counter.
                     data = Send(cmd);
                     NetworkStream.ReadTimeout = 2000;
                     NetworkStream.WriteTimeout = 2000;
                 });

                return data;
            }
        }

        public string Send(string cmd, int count)
        {
            lock (this.locker)
            {
                string data = string.Empty;
                ReEstablishTcpConnection(() =>
                {
                    StreamWriter.WriteLine(cmd);
                    // Bytes are read straight from the stream, not through StreamReader, so
                    // anything that reader has already buffered is not part of this result.
                    var bytes = new byte[count];
                    // Reads until count bytes have come, however many segments they arrive in.
                    NetworkStream.ReadExactly(bytes, 0, count);
                    // ASCII decoding turns any byte above 127 into '?'.
                    data = System.Text.Encoding.ASCII.GetString(bytes);
                });

                return data;
            }
        }

        public void Write(string cmd)
        {
            lock (this.locker)
            {
                ReEstablishTcpConnection(() =>
                {
                    // No reply is read, so any line that arrives is left for the next Send's
                    // ReadLine.
                    StreamWriter.WriteLine(cmd);
                });
            }
        }

        public void ReadWhile(string cmd, Predicate<string> predicate)
        {
            lock (this.locker)
            {
                // Every call throws NotSupportedException on this channel.
                throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Same as Close, so a later Open can connect this instance again.
        /// </summary>
        public void Dispose()
        {
            lock (this.locker)
            {
                Disconnect();
            }
        }

        public object Clone()
        {
            // Returns a fresh, unconnected channel to the same endpoint, with its own loss counter
            // and no event handlers.
            return new TcpCommunicationChannel(_IPAddress, _Port, logger);
        }

        public object GetChannelInfo()
        {
            // Built from the address text and the port.
            return new DeviceLocator.Abstractions.TcpChannelInfo(_IPAddress.ToString(), _Port);
        }
    }
}
