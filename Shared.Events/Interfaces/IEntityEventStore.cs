/*
 * Contract for registering typed event callbacks and raising events to them asynchronously.
 */
namespace Shared.Events.Interfaces;

public interface IEntityEventStore
{
    void RegisterHandler<TEvent>(Action<TEvent> handler);
    Task Raise<TEvent>(TEvent eventItem);
}
