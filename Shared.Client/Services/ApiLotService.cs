/*
 * Handles lot lookups and saves over the API hub, passing each read's arguments to the matching
 * hub call and returning its result as is. Only SaveAsync also raises an entity event; bulk sync
 * goes straight to the hub without one.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Interfaces;
using Shared.Common;
using Shared.Events;
using Shared.Events.Interfaces;
using System.Collections.Generic;

namespace Shared.Client.Services;

public class ApiLotService(IApiClient _apiClient, IEntityEventStore _entityEventStore) : ILotService
{
    public async Task<Lot> FindByIdAsync(Guid id, string[]? includes = null) => await _apiClient.Hub.Lot_FindByIdAsync(id, includes);

    public async Task<List<Lot>?> GetAllAsync(LotFilter? filter = null, string[]? includes = null) => await _apiClient.Hub.Lot_GetAllAsync(filter, includes);

    public async Task<List<Lot>?> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null) => await _apiClient.Hub.Lot_GetByIdsAsync(ids, includes);

    public async Task<DateTime?> GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false) => await _apiClient.Hub.Lot_GetLastUpdatedAtAsync(filter, includeDeleted);

    public async Task<PaginatedResult<Lot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes = null) => await _apiClient.Hub.Lot_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    public async Task<List<Lot>?> GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false) => await _apiClient.Hub.Lot_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);

    public async Task<Lot> SaveAsync(Lot lot)
    {
        // A null Id marks a new lot; it is read before the hub call, so the created-or-updated
        // choice reflects the lot as passed in.
        bool isCreate = lot.Id == null;
        var result = await _apiClient.Hub.Lot_SaveAsync(lot);
        // Events are raised only after the hub call returns, so a throwing save raises none; both
        // events carry the argument lot, while the caller receives the hub's returned lot.
        if (isCreate)
            await _entityEventStore.Raise(new EntityCreatedEvent<Lot>(lot));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<Lot>(lot));
        return result;
    }

    public async Task<List<Lot>> SyncManyAsync(List<Lot> lots) => await _apiClient.Hub.Lot_SyncManyAsync(lots);
}
