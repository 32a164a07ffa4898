/*
 * Envelope sent on the message bus: a type name string and its untyped payload.
 */
using System;

namespace Jallanor.Engine.DomainEvents
{
    public class DomainEvent
    {
        public string Type { get; set; }

        public object Data { get; set; }
    }
}
