/*
 * Carries no data; only its event type marks that the server stopped.
 */
namespace Jallanor.Messages.Event
{
    [DomainEvent(EventType.ServerStopped)]
    public class ServerStopped
    {
    }
}
