/*
 * Event announcing that a driver started, identified by its Guid key.
 */
using System;

namespace Jallanor.Messages.Event
{
    [DomainEvent(EventType.DriverStarted)]
    public class DriverStarted
    {
        public Guid UniqueKey { get; set; }
    }
}
