/*
 * Event carrying the connected device's info, tagged with its domain event type.
 */
using Jallanor.Messages.Core;

namespace Jallanor.Messages.Event
{
    [DomainEvent(EventType.DeviceConnected)]
    public class DeviceConnected
    {
        public DeviceInfo DeviceInfo { get; set; }
    }
}
