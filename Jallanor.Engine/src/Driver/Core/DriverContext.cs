/*
 * Holds the per-device values that the connect handler fills in after resolving this context from
 * a lifetime scope: key, channel proxy, revision and metadata.
 */
using Jallanor.Engine.CommunicationChannel;
using System;

namespace Jallanor.Engine.Driver.Core
{
    /// <summary>
    /// Register Context from DependencyResolver
    /// </summary>
    public class DriverContext
    {
        public Guid UniqueKey { get; set; }
        public ICommunicationChannelProxy ChannelProxy { get; set; }
        public string Revision { get; set; }
        public MetaDataCollection MetaData { get; set; }
    }
}
