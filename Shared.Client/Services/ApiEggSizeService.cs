/*
 * Forwards egg size reads and saves to the api client's hub, with one hub call per method, and
 * raises a created or updated event through the entity event store after a save. Read methods
 * return the hub result unchanged, and their ordering criteria, includes, search text and paging
 * arguments pass through as given. Only SaveAsync uses the event store. It raises its event only
 * after the hub call returns, so a save that throws raises no event.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// A client api service for interacting with the data access component.
/// </summary>
public class ApiEggSizeService(
    IApiClient apiClient,
    IEntityEventStore entityEventStore) : IEggSizeService
{
    /// <summary>
    /// The wrapping api client.
    /// </summary>
    private readonly IApiClient _apiClient = apiClient;

    /// <summary>
    /// The wrapping entity event store.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore = entityEventStore;

    /// <inheritdoc />
    public async Task<EggSize> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_FindByIdAsync(id, includes);
    }

    /// <inheritdoc />
    public async Task<List<EggSize>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggSize_GetAllAsync(includes, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<EggSize?> GetFirstAsync(
        List<OrderCriterion<EggSize>>? orderCriteria = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_GetFirstAsync(orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize?> GetLastAsync(
        List<OrderCriterion<EggSize>>? orderCriteria = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_GetLastAsync(orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<EggSize>>? orderCriteria = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_GetNextAsync(currentId, orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<PaginatedResult<EggSize>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string? search = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<EggSize>>? orderCriteria = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_GetPreviousAsync(currentId, orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize> SaveAsync(EggSize eggSize)
    {
        // This is read before the hub call, so the choice of event depends on the object as the
        // caller passed it in. A null Id counts as new, and any other value counts as an existing
        // record.
        var isNew = eggSize.Id == null;

        var returnEggSize = await _apiClient.Hub.EggSize_SaveAsync(eggSize);

        // Each save that returns raises exactly one event: created when the Id was null, updated
        // otherwise.
        if (isNew)
        {
            await _entityEventStore.Raise(new EntityCreatedEvent<EggSize>(eggSize));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggSize>(eggSize));
        }

        // The caller gets the hub's returned size, not the argument it passed in.
        return returnEggSize;
    }
}
