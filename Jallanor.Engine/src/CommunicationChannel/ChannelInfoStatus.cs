using System.Collections.Generic;

namespace Jallanor.Engine.CommunicationChannel
{
    /// <summary>
    /// Class for communicate with driver on NetworkAdapterDriver
    /// Since there is no difference between reverse and forward channels, there are not defined seperately.
    /// </summary>
    public class ChannelInfoStatus
    {
        /// <summary>
        /// The channel in use now; Channels lists all known ones.
        /// </summary>
        public IChannelInfo ActiveChannel { get; set; }

        public IEnumerable<IChannelInfo> Channels { get; set; }
    }
}
