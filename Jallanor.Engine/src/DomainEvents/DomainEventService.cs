/*
 * Publishes and subscribes to domain events over the message bus. Every event goes out under the
 * single key DomainEvent, wrapped with a type string that DomainEventAttribute derives from the
 * payload. A subscriber either gets every event's type and data, or, through the generic
 * Subscribe, only the events whose type string matches the one derived from T.
 */
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.Messages.Event;
using System;

namespace Jallanor.Engine.DomainEvents
{
    public class DomainEventService : IDomainEventService
    {
        private readonly IMessageBusService messageBusService;
        private readonly string DomainEventKey = "DomainEvent";

        public DomainEventService(IMessageBusService messageBusService)
        {
            this.messageBusService = messageBusService;
        }

        public void Publish(object data)
        {
            var domainEventType = DomainEventAttribute.GetDomainEventType(data);

            this.messageBusService.Publish<DomainEvent>(DomainEventKey, new DomainEvent() { Type = domainEventType, Data = data });
        }

        public EventSubscription<DomainEvent> Subscribe(Action<string, object> callback)
        {
            // Receives every domain event on the key, whatever its type; any filtering is left to
            // the callback.
            return this.messageBusService.Subscribe<DomainEvent>(this.DomainEventKey, evnt => callback(evnt.Type, evnt.Data));
        }

        public EventSubscription<DomainEvent> Subscribe<T>(Action<T> callback) where T : class
        {
            var domainEventType = DomainEventAttribute.GetDomainEventType(typeof(T));

            return this.messageBusService.Subscribe<DomainEvent>(this.DomainEventKey, evnt =>
            {
                // string.Equals compares ordinally and case-sensitively, and a null on both sides
                // also counts as a match.
                if (string.Equals(domainEventType, evnt.Type))
                {
                    // An as cast, so a payload that isn't a T reaches the callback as null instead
                    // of throwing.
                    callback(evnt.Data as T);
                }
            });
        }

        public void Unsubscribe(EventSubscription<DomainEvent> eventSubscription)
        {
            // Takes the subscription object returned by either Subscribe overload.
            this.messageBusService.UnSubscribe(eventSubscription);
        }
    }
}
