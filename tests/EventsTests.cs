/*
 * Checks how EntityEventStore routes raised events to handlers that are registered by exact event
 * type. A single-entity creation reaches the batch handler of the same entity type as a counted
 * change, and no handler of another entity type. A batch change reaches no handler registered for
 * single-entity events.
 */
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Services;

namespace Shared.Tests;

public class EventsTests
{
    [Fact]
    public async Task J25_created_carrier_reaches_carrier_batch_handler_only()
    {
        var store = new EntityEventStore();
        EntitiesChangedEvent<Carrier>? received = null;
        var customerCalls = 0;
        store.RegisterHandler<EntitiesChangedEvent<Carrier>>(e => received = e);
        store.RegisterHandler<EntitiesChangedEvent<Customer>>(_ => customerCalls++);

        // Only an EntitiesChangedEvent handler is registered for Carrier. Receiving the created
        // event there with counts (1, 0, 0) shows that the store turns one creation into a batch
        // of one.
        await store.Raise(new EntityCreatedEvent<Carrier>(new Carrier()));

        Assert.NotNull(received);
        Assert.Equal((1, 0, 0), (received.CreatedCount, received.UpdatedCount, received.DeletedCount));
        Assert.Equal(0, customerCalls);
    }

    [Fact]
    public async Task J25_bulk_change_skips_handlers_of_single_entity_events()
    {
        var store = new EntityEventStore();
        var createdCalls = 0;
        EntitiesChangedEvent<Carrier>? received = null;
        store.RegisterHandler<EntityCreatedEvent<Carrier>>(_ => createdCalls++);
        store.RegisterHandler<EntitiesChangedEvent<Carrier>>(e => received = e);

        // The counts are 5 created, 2 updated and 0 deleted. The created-event handler stays at
        // zero, so the batch is not split back into single events.
        await store.Raise(new EntitiesChangedEvent<Carrier>(5, 2, 0));

        Assert.Equal(0, createdCalls);
        Assert.Equal((5, 2, 0), (received!.CreatedCount, received.UpdatedCount, received.DeletedCount));
    }
}
