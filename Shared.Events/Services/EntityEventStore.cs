/*
 * Keeps in-memory callback lists keyed by event type, and on Raise runs every matching callback on
 * the thread pool and awaits them together.
 */
using Shared.Events.Interfaces;

namespace Shared.Events.Services;

public class EntityEventStore : IEntityEventStore
{
    /// <summary>
    /// Keyed by the TEvent given at registration; a repeated delegate is stored again and runs once
    /// per entry.
    /// </summary>
    private readonly Dictionary<Type, List<Delegate>> handlers = new();

    public void RegisterHandler<TEvent>(Action<TEvent> handler)
    {
        var type = typeof(TEvent);
        if (!handlers.ContainsKey(type))
        {
            handlers[type] = new List<Delegate>();
        }
        handlers[type].Add(handler);
    }

    public async Task Raise<TEvent>(TEvent eventItem)
    {
        var eventType = eventItem.GetType();
        var handlerTasks = new List<Task>();
            
        // Walk up the inheritance chain, starting at the actual event type
        while (eventType != null && eventType != typeof(object))
        {
            if (handlers.TryGetValue(eventType, out var eventHandlers))
            {
                foreach (var handler in eventHandlers)
                {
                    // A base-type callback passes only if it converts to Action<TEvent>, which
                    // delegate contravariance allows for reference-type events.
                    if (handler is Action<TEvent> typedHandler)
                    {
                        handlerTasks.Add(Task.Run(() => typedHandler(eventItem)));
                    }
                }
            }
            eventType = eventType.BaseType;
        }
            
        // Wait for all handlers to complete
        await Task.WhenAll(handlerTasks);
    }
}
