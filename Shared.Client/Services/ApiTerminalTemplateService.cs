/*
 * Forwards every terminal template query and write to the API client's hub and returns the hub's
 * result unchanged, with no caching, so each call is a round trip. Writes await the hub first and
 * only then raise an event on the entity event store, so no event goes out when the hub call
 * throws. AddOrUpdateAsync chooses between the add and update paths by whether the template
 * already has an Id.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Hub-backed <see cref="TerminalTemplate"/> service.
///
/// Add, Update and Delete publish a typed
/// <see cref="EntityCreatedEvent{TerminalTemplate}"/> / Updated / Deleted event onto
/// <see cref="IEntityEventStore"/> so dependent components hear about the change.
/// </summary>
public class ApiTerminalTemplateService : ITerminalTemplateService
{
    private readonly Shared.Client.Interfaces.IApiClient _apiClient;
    /// <summary>
    /// Shared with whatever listens for template changes; only the write methods touch it.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiTerminalTemplateService(Shared.Client.Interfaces.IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<TerminalTemplate>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.TerminalTemplate_GetAllAsync(includes, includeDeleted);

    public async Task<List<TerminalTemplate>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.TerminalTemplate_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    /// <summary>
    /// Page number, page size and search text are passed on without any range or null checks, so
    /// any such checks are left to the hub.
    /// </summary>
    public async Task<PaginatedResult<TerminalTemplate>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes = null)
        => await _apiClient.Hub.TerminalTemplate_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    public async Task<TerminalTemplate?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.TerminalTemplate_FindByIdAsync(id, includes);

    public async Task<TerminalTemplate> AddAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _apiClient.Hub.TerminalTemplate_AddAsync(terminalTemplate);
        // The event carries the hub's returned instance rather than the argument, so listeners see
        // whatever values the hub set on the new entity.
        await _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate>(result));
        return result;
    }

    public async Task<TerminalTemplate> UpdateAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _apiClient.Hub.TerminalTemplate_UpdateAsync(terminalTemplate);
        // As with AddAsync, the event carries the hub's result, and a throwing hub call skips it.
        await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate>(result));
        return result;
    }

    public async Task<TerminalTemplate> AddOrUpdateAsync(TerminalTemplate terminalTemplate)
    {
        TerminalTemplate result;
        // A null Id routes to AddAsync; any non-null Id goes to UpdateAsync. Each path raises its
        // own event, so this method raises nothing itself and no event is duplicated.
        if (terminalTemplate.Id is null)
            result = await AddAsync(terminalTemplate);
        else
            result = await UpdateAsync(terminalTemplate);
        return result;
    }

    public async Task<bool> DeleteAsync(TerminalTemplate terminalTemplate)
    {
        var deleted = await _apiClient.Hub.TerminalTemplate_DeleteAsync(terminalTemplate);
        // Raised only when the hub reports a deletion, and with the caller's instance rather than
        // a server copy.
        if (deleted)
            await _entityEventStore.Raise(new EntityDeletedEvent<TerminalTemplate>(terminalTemplate));
        return deleted;
    }

    public async Task<TerminalTemplate?> GetFirstAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.TerminalTemplate_GetFirstAsync(orderCriteria, includes);

    public async Task<TerminalTemplate> GetLastAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.TerminalTemplate_GetLastAsync(orderCriteria, includes);

    /// <summary>
    /// The neighbour is found relative to currentId within the ordering given by orderCriteria; a
    /// null list is forwarded as is, leaving the ordering to the hub.
    /// </summary>
    public async Task<TerminalTemplate> GetNextAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.TerminalTemplate_GetNextAsync(currentId, orderCriteria, includes);

    public async Task<TerminalTemplate> GetPreviousAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.TerminalTemplate_GetPreviousAsync(currentId, orderCriteria, includes);
}
