/*
 * Counts consecutive packet losses for a TCP channel and calls a callback once the count passes a
 * threshold. Increase adds one, logs the count and checks the limit; Reset, which
 * TcpCommunicationChannel calls after each successful exchange, returns the count to zero.
 */
using Jallanor.CoreServices.Abstractions.Logging;
using System;

namespace Jallanor.Engine.CommunicationChannel
{
    public class PacketLossCounter
    {
        int _counter;
        readonly int threshold;
        readonly ILogger<TcpCommunicationChannel> logger;
        readonly Action onReachedLimitCallback;
        object locker = new object();

        public PacketLossCounter(int threshold, ILogger<TcpCommunicationChannel> logger, Action onReachedLimit)
        {
            this.threshold = threshold;
            this.logger = logger;
            this.onReachedLimitCallback = onReachedLimit;
        }

        public bool HasReachedLimit()
        {
            // Strictly greater: with a threshold of 14 the limit is reached at the 15th loss and
            // stays reached until Reset.
            return _counter > threshold;
        }

        public void Increase()
        {
            lock (this.locker)
            {
                _counter++;

                this.logger.Trace($"Packets lost :{_counter}");

                // The callback runs on every Increase past the threshold, the 15th, the 16th and
                // so on, not just once, and it runs while this lock is held.
                if (HasReachedLimit())
                {
                    if (this.onReachedLimitCallback != null)
                    {
                        this.onReachedLimitCallback.Invoke();
                    }
                }
            }
        }

        public void Reset()
        {
            lock (this.locker)
            {
                // Logs only when there was something to clear, so a reset at zero writes no log
                // entry.
                if (_counter > 0)
                    this.logger.Trace("Packet loss counter reset.");
                _counter = 0;
            }
        }
    }
}
