/*
 * Event data carrying the communication channel that an event concerns, set once by the
 * constructor.
 */
using System;

namespace Jallanor.Engine.CommunicationChannel
{
    public class ChannelInfoEventArgs:EventArgs
    {
        public ChannelInfoEventArgs(ICommunicationChannel channel)
        {
            this.Channel = channel;
        }

        public ICommunicationChannel Channel { get; }
    }
}
