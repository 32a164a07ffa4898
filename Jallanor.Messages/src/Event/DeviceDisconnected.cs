/*
 * Event carrying the disconnected device's info, tagged with its domain event type.
 */
using Jallanor.Messages.Core;

namespace Jallanor.Messages.Event
{
    [DomainEvent(EventType.DeviceDisconnected)]
    public class DeviceDisconnected
    {
        public DeviceInfo DeviceInfo { get; set; }
    }
}
