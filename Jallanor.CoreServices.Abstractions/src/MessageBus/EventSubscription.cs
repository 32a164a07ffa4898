/*
 * Holds the exchange and event identifier of one subscription returned by the message bus; both
 * are set in the constructor and can't be changed from outside afterwards.
 */
namespace Jallanor.CoreServices.Abstractions.MessageBus
{
    /// <summary>
    /// Tracks the subscription to the eventaggegator
    /// </summary>
    public class EventSubscription<T>
    {
        public EventSubscription(string exchange, string eventIdentifier)
        {
            this.Exchange = exchange;
            this.EventIdentifier = eventIdentifier;
        }

        public string EventIdentifier { get; private set; }

        public string Exchange { get; private set; }

        public override string ToString()
        {
            // For example, exchange "orders" and identifier "e1" give "EventIdentifier: e1 ,
            // Exchange:orders", with no space after the last colon.
            return "EventIdentifier: " + this.EventIdentifier + " , Exchange:" + this.Exchange;
        }
    }
}
