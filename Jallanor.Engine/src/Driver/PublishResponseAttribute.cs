using System;

namespace Jallanor.Engine.Driver
{
    /// <summary>
    /// Marks a driver member whose response is published to subscribers under the given message
    /// name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
    public class PublishResponseAttribute : Attribute
    {
        public PublishResponseAttribute(string messageName)
        {
            this.MessageName = messageName;
        }

        public string MessageName { get; private set; }
    }
}
