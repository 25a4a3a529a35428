/*
 * Implements the employee service on the client by forwarding each query and write to a matching
 * Employee_ method on the API client's hub and returning the hub's result unchanged. Add, update,
 * delete and bulk save also raise an entity event on the injected event store after the hub call
 * returns, so listeners can react to the change; the read methods raise nothing. SaveAsync picks
 * add or update from whether the employee has an Id. SaveThenSetDefaultAsync simply passes through
 * to SaveAsync.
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
/// Client-side <see cref="IEmployeeService"/> that dispatches all operations
/// to the server via the API client's hub (SignalR).
/// </summary>
public class ApiEmployeeService(IApiClient apiClient,
    IEntityEventStore entityEventStore) : IEmployeeService
{
    /// <summary>
    /// Every operation reads the Hub property from this client at call time rather than keeping its
    /// own reference to the hub.
    /// </summary>
    private readonly IApiClient _apiClient = apiClient;
    private readonly IEntityEventStore _entityEventStore = entityEventStore;

    /// <inheritdoc/>
    public async Task<Employee?> FindByIdAsync(Guid id, params string[] includes)
        => await _apiClient.Hub.Employee_FindByIdAsync(id, includes);

    /// <inheritdoc/>
    public async Task<Employee?> FindByCodeAsync(string code, params string[] includes)
        => await _apiClient.Hub.Employee_FindByCodeAsync(code, includes);

    /// <inheritdoc/>
    public async Task<List<Employee>> GetAllAsync(string[]? includes, bool includeDeleted)
        => await _apiClient.Hub.Employee_GetAllAsync(includes, includeDeleted);

    /// <inheritdoc/>
    public async Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, params string[]? includes)
        => await _apiClient.Hub.Employee_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    /// <inheritdoc/>
    public async Task<Employee> AddAsync(Employee employee)
    {
        var result = await _apiClient.Hub.Employee_AddAsync(employee);
        // Raised only after the hub call completes; if the call throws, no created event fires.
        // The event carries the server's returned copy, with its new Id.
        await _entityEventStore.Raise(new EntityCreatedEvent<Employee>(result));
        return result;
    }

    /// <inheritdoc/>
    public async Task<Employee> UpdateAsync(Employee employee)
    {
        var result = await _apiClient.Hub.Employee_UpdateAsync(employee);
        // As with add, the event is raised only after a successful call; it holds the caller's
        // instance rather than the returned result.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Employee>(employee));
        return result;
    }

    /// <inheritdoc/>
    public async Task<Employee> SaveAsync(Employee employee)
    {
        // A null Id marks the employee as new, so it goes to AddAsync and raises a created event.
        // Any non-null Id goes to UpdateAsync and raises an updated event instead.
        if (employee.Id is null)
            return await AddAsync(employee);
        else
            return await UpdateAsync(employee);
    }

    /// <inheritdoc/>
    public async Task<Employee> SaveThenSetDefaultAsync(Employee employee)
    {
        // Delegates straight to SaveAsync, so it follows the same add-or-update path and raises
        // the same single event.
        return await SaveAsync(employee);
    }

    /// <inheritdoc/>
    public async Task<bool> DeleteAsync(Employee employee)
    {
        var result = await _apiClient.Hub.Employee_DeleteAsync(employee);
        // When the hub returns false, no deleted event is raised, so listeners hear only of
        // deletions the server reported as done. The false value is still returned to the caller.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Employee>(employee));
        return result;
    }

    /// <inheritdoc/>
    public async Task<(int Added, int Updated)> SaveManyAsync(List<Employee> employees)
    {
        var result = await _apiClient.Hub.Employee_SaveManyAsync(employees);
        // Unlike the single-item methods, this event carries counts rather than entities, taken
        // from the server's tuple, with a third count fixed at zero. For example, a result of (2,
        // 3) raises an event with 2, 3 and 0. It is raised even when both counts are zero.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Employee>(result.Added, result.Updated, 0));
        return result;
    }

    /// <inheritdoc/>
    public async Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
        => await _apiClient.Hub.Employee_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    /// <inheritdoc/>
    public async Task<Employee> GetFirstAsync(List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes)
        => await _apiClient.Hub.Employee_GetFirstAsync(orderCriteria, includes);

    /// <inheritdoc/>
    public async Task<Employee> GetLastAsync(List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes)
        => await _apiClient.Hub.Employee_GetLastAsync(orderCriteria, includes);

    /// <inheritdoc/>
    public async Task<Employee> GetNextAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes)
        => await _apiClient.Hub.Employee_GetNextAsync(currentId, orderCriteria, includes);

    /// <inheritdoc/>
    public async Task<Employee> GetPreviousAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes)
        => await _apiClient.Hub.Employee_GetPreviousAsync(currentId, orderCriteria, includes);
}
