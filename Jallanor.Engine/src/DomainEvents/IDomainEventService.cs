/*
 * Publishes domain events and subscribes through untyped (string, object) or typed T callbacks;
 * Unsubscribe takes the subscription that Subscribe returned.
 */
using Jallanor.CoreServices.Abstractions.MessageBus;
using System;

namespace Jallanor.Engine.DomainEvents
{
    public interface IDomainEventService
    {
        void Publish(object data);
        EventSubscription<DomainEvent> Subscribe(Action<string, object> callback);
        EventSubscription<DomainEvent> Subscribe<T>(Action<T> callback) where T : class;
        void Unsubscribe(EventSubscription<DomainEvent> eventSubscription);
    }
}
