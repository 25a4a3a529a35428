/*
 * Implements the handling-unit service by forwarding each call, with its arguments unchanged, to
 * the matching HandlingUnit_ method on the API client's Hub and awaiting the result. No filtering,
 * caching or mapping happens here, so results, nulls and failures are whatever the hub call
 * returns or throws.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiHandlingUnitService : IHandlingUnitService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiHandlingUnitService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<HandlingUnit?> FindByIdAsync(Guid handlingUnitId, string[]? includes = null)
    {
        return await _apiClient.Hub.HandlingUnit_FindByIdAsync(handlingUnitId, includes);
    }

    public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null)
    {
        return await _apiClient.Hub.HandlingUnit_FindByLabelCodeAsync(labelCode, includes);
    }

    /// <summary>
    /// Deleted units are left out by default here, unlike the two update-tracking methods below,
    /// which default includeDeleted to true.
    /// </summary>
    public async Task<List<HandlingUnit>> GetAllAsync(HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.HandlingUnit_GetAllAsync(filter, includes, includeDeleted);
    }

    public async Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        return await _apiClient.Hub.HandlingUnit_GetByIdsAsync(ids, includes);
    }

    public async Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = true)
    {
        return await _apiClient.Hub.HandlingUnit_GetLastUpdatedAtAsync(filter, includeDeleted);
    }

    /// <summary>
    /// The includeDeleted default of true lets the result carry deleted units as well as changed
    /// ones.
    /// </summary>
    public async Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = true)
    {
        return await _apiClient.Hub.HandlingUnit_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    }

    public async Task<HandlingUnit?> SaveAsync(HandlingUnit handlingUnit)
    {
        return await _apiClient.Hub.HandlingUnit_SaveAsync(handlingUnit);
    }

    /// <summary>
    /// The hub's returned list is passed back as is; this method does not compare it with the list
    /// it sent.
    /// </summary>
    public async Task<List<HandlingUnit>> SyncManyAsync(List<HandlingUnit> handlingUnits)
    {
        return await _apiClient.Hub.HandlingUnit_SyncManyAsync(handlingUnits);
    }
}
