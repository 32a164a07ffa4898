/*
 * Carries a channel's type; its MessageType reads "ChannelInfo".
 */
using Jallanor.Messages.Driver;

namespace Jallanor.Messages.Core.CommunicationChannelMessages
{
    public class ChannelInfoMessage : Message
    {
        public string ChannelType { get; set; }
    }
}
