/*
 * Extends channel info with an address and a port, both kept as strings.
 */
using Jallanor.Messages.Driver;

namespace Jallanor.Messages.Core.CommunicationChannelMessages
{
    public class TCPChannelInfoMessage : ChannelInfoMessage
    {
        public string IPAddress { get; set; }
        public string Port { get; set; }
    }
}
