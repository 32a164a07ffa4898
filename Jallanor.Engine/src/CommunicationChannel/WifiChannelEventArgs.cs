/*
 * Event data holding a signal strength reading as an int, set once by the constructor.
 */
using System;

namespace Jallanor.Engine.CommunicationChannel
{
    public class WifiChannelEventArgs : EventArgs
    {
        public WifiChannelEventArgs(int signalStrength)
        {
            this.SignalStrength = signalStrength;
        }

        public int SignalStrength { get; }
    }
}
