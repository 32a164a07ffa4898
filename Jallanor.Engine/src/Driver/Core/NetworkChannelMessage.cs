/*
 * Message types that each carry one value: a channel that was removed, added or made active, or a
 * Wi-Fi signal strength as an integer.
 */
using Jallanor.Engine.CommunicationChannel;

namespace Jallanor.Engine.Driver.Core
{
    public class ChannelRemoved
    {
        public IChannelInfo Channel { get; set; }
    }

    public class ChannelAdded
    {
        public IChannelInfo Channel { get; set; }
    }

    public class ActiveChannelChanged
    {
        public IChannelInfo Channel { get; set; }
    }

    public class WiFiSignalStrengthStatus
    {
        public int Strength { get; set; }
    }
}
