/*
 * Event announcing that a driver stopped, identified by its Guid key.
 */
using System;

namespace Jallanor.Messages.Event
{
    [DomainEvent(EventType.DriverStopped)]
    public class DriverStopped
    {
        public Guid UniqueKey { get; set; }
    }
}
