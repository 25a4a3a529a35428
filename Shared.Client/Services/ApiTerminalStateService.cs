/*
 * Serves terminal state operations by forwarding each call to the API client's hub. Adds and
 * updates then publish a created or updated entity event through the event store, while reads pass
 * the hub's result straight back. AddOrUpdateAsync picks between the add and update paths by
 * checking the entity's Id.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiTerminalStateService : ITerminalStateService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiTerminalStateService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<TerminalState> AddAsync(TerminalState terminalState)
    {
        var result = await _apiClient.Hub.TerminalState_AddAsync(terminalState);
        // The event carries the entity the hub returned rather than the argument, and it is raised
        // only after the hub call completes, so a throwing hub call publishes nothing.
        await _entityEventStore.Raise(new EntityCreatedEvent<TerminalState>(result));
        return result;
    }

    public async Task<TerminalState?> FindByIdAsync(Guid id, params string[] includes)
    {
        return await _apiClient.Hub.TerminalState_FindByIdAsync(id, includes);
    }

    public async Task<List<TerminalState>> GetAllAsync(string[] includes, bool includeDeleted)
    {
        return await _apiClient.Hub.TerminalState_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<TerminalState>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
    {
        return await _apiClient.Hub.TerminalState_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<TerminalState> UpdateAsync(TerminalState terminalState)
    {
        var result = await _apiClient.Hub.TerminalState_UpdateAsync(terminalState);
        await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalState>(result));
        return result;
    }

    public async Task<TerminalState> AddOrUpdateAsync(TerminalState terminalState)
    {
        // A missing Id marks an entity not yet stored and routes it to AddAsync, and any Id value
        // routes to UpdateAsync.
        if (!terminalState.Id.HasValue)
        {
            return await AddAsync(terminalState);
        }
        else
        {
            return await UpdateAsync(terminalState);
        }
    }
}
