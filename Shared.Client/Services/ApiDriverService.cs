/*
 * Provides driver operations on the client by forwarding each call to the API hub through the
 * injected client, then publishing entity events to the event store after writes. AddOrUpdateAsync
 * chooses between add and update by whether the driver already has an Id. Add, update and
 * successful delete each raise a created, updated or deleted event only after the hub call
 * returns, so an exception from the hub means no event is raised. The queries and SaveManyAsync
 * pass their arguments straight through and raise no events.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDriverService(IApiClient apiClient, IEntityEventStore entityEventStore) : IDriverService
{
    private readonly IApiClient _apiClient = apiClient;
    private readonly IEntityEventStore _entityEventStore = entityEventStore;

    public async Task<Driver?> AddOrUpdateAsync(Driver? driver, CancellationToken cancellationToken = default)
    {
        // A null driver returns null without contacting the hub, which is why the return type is
        // nullable.
        if (driver is null)
            return null;

        // A null Id marks a driver the server has not stored yet, so it goes to AddAsync; any
        // non-null Id is sent to UpdateAsync instead.
        if (driver.Id is null)
            return await AddAsync(driver, cancellationToken);

        return await UpdateAsync(driver, cancellationToken);
    }

    public async Task<Driver> AddAsync(Driver driver, CancellationToken cancellationToken = default)
    {
        Driver result = await _apiClient.Hub.Driver_AddAsync(driver);
        // The event carries the hub's result, so listeners see values the server filled in, such
        // as a new Id.
        await _entityEventStore.Raise(new EntityCreatedEvent<Driver>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(Driver driver, CancellationToken cancellationToken = default)
    {
        bool result = await _apiClient.Hub.Driver_DeleteAsync(driver);
        // The deleted event is raised only when the hub reports success, and it carries the
        // caller's driver because the hub returns only a flag.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Driver>(driver));
        return result;
    }

    public async Task<Driver?> FindByCodeAsync(string code, string[]? includes = null, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_FindByCodeAsync(code, includes);
    }

    public async Task<Driver?> FindByIdAsync(Guid id, string[]? includes = null, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_FindByIdAsync(id, includes);
    }

    public async Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_GetAllAsync(includes, includeDeleted);
    }

    public async Task<Driver?> GetFirstAsync(List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_GetFirstAsync(orderCriteria, includes);
    }

    public async Task<Driver?> GetLastAsync(List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_GetLastAsync(orderCriteria, includes);
    }

    public async Task<Driver?> GetNextAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_GetNextAsync(currentId, orderCriteria, includes);
    }

    public async Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes = null, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Driver?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_GetPreviousAsync(currentId, orderCriteria, includes);
    }

    public async Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.Driver_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<(int addedCount, int updatedCount)> SaveManyAsync(List<Driver> drivers, bool fullSave = false, CancellationToken cancellationToken = default)
    {
        // Unlike the single-item writes, this batch save raises no entity events, so listeners are
        // not told about these added or updated drivers.
        return await _apiClient.Hub.Driver_SaveManyAsync(drivers);
    }

    public async Task<Driver> UpdateAsync(Driver driver, CancellationToken cancellationToken = default)
    {
        Driver result = await _apiClient.Hub.Driver_UpdateAsync(driver);
        // The updated event carries the driver that was passed in rather than the hub's result, so
        // listeners see the caller's values, not any the server changed.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Driver>(driver));
        return result;
    }
}
