/*
 * Reports the active channel and all channels as untyped objects; MessageType is "ChannelStatus".
 */
using Jallanor.Messages.Driver;

namespace Jallanor.Messages.Core.CommunicationChannelMessages
{
    public class ChannelStatusMessage : Message
    {
        public object ActiveChannel { get; set; }
        public object[] Channels { get; set; }
    }
}
