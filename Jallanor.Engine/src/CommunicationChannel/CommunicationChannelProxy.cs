/*
 * Forwards every channel operation to whichever channel the router returns at the moment of the
 * call. Nothing is cached: each member calls GetChannel again, so a change of route takes effect
 * on the next call. Two calls in a row, such as reading ChannelType and then calling Send, may
 * reach different channels. Results and exceptions come straight from the routed channel.
 */
using System;

namespace Jallanor.Engine.CommunicationChannel
{
    public class CommunicationChannelProxy : ICommunicationChannelProxy
    {
        public CommunicationChannelProxy(ICommunicationChannelRouter communicationChannelRouter)
        {
            this.Router = communicationChannelRouter;
        }

        public string ChannelType => this.Router.GetChannel().ChannelType;

        public ICommunicationChannelRouter Router { get; }

        public object GetChannelInfo()
        {
            return this.Router.GetChannel().GetChannelInfo();
        }

        public void ReadWhile(string cmd, Predicate<string> predicate)
        {
            this.Router.GetChannel().ReadWhile(cmd, predicate);
        }

        public string Send(string cmd)
        {
            return this.Router.GetChannel().Send(cmd);
        }

        public string Send(string cmd, int count)
        {
            return this.Router.GetChannel().Send(cmd, count);
        }

        public string Send(string cmd, TimeSpan waituntil)
        {
            return this.Router.GetChannel().Send(cmd, waituntil);
        }

        public void Write(string cmd)
        {
            this.Router.GetChannel().Write(cmd);
        }
    }
}
