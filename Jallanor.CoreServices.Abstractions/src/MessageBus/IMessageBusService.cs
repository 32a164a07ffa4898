using System;

namespace Jallanor.CoreServices.Abstractions.MessageBus
{
    /// <summary>
    /// Channels messages through the framework as a single way to broadcast event in the framework.
    /// </summary>
    public interface IMessageBusService  : IDisposable
    {
        /// <summary>
        /// Publish the specified message to the specified exchange.
        /// </summary>
        /// <param name="exchange">The exchange belonging to one or more events.</param>
        /// <param name="message">The message to publish.</param>
        /// <typeparam name="T">Type of message</typeparam>
        void Publish<T>(string exchange, T message);

        /// <summary>
        /// Subscribe to be called once a message has been receieved.
        /// </summary>
        /// <param name="exchange">The exchange belonging to one ore more events.</param>
        /// <param name="action">The action to be called once a messsage arrives.</param>
        /// <typeparam name="T">Type of message</typeparam>
        EventSubscription<T> Subscribe<T>(string exchange, Action<T> action);

        /// <summary>
        /// Unsubscribes the action from the event aggregator.
        /// </summary>
        void UnSubscribe<T>(EventSubscription<T> subscription);

        /// <summary>
        /// Clears the mapped subscription
        /// </summary>
        void Clear();
    }
}
