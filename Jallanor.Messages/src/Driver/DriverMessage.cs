/*
 * Wraps a typed message with a Guid key and a name; each Message sets its kind from its runtime
 * class name.
 */
using System;


namespace Jallanor.Messages.Driver
{
    public class DriverMessage<T> where T : Message
    {
        public Guid UniqueKey { get; set; }
        public string Name { get; set; }
        public T Message { get; set; }
    }


    public class Message
    {
        string messageType;
        public Message()
        {
            // Every "Message" in the class name is cut out, so ChannelStatusMessage gives
            // "ChannelStatus".
            messageType = this.GetType().Name.Replace("Message", "");
        }
    
        public string MessageType
        {
            get
            {
                return messageType;
            }
            private set
            {
                messageType = value;
            }
        }
    }
}
