namespace Shared.Events;

/// <summary>
/// Base of every event raised through the entity event store.
/// </summary>
public abstract class DomainEvent
{
}
