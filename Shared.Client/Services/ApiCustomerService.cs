/*
 * Implements the customer service by forwarding each call to the matching hub method on the API
 * client. Reads pass their arguments through unchanged and return the hub's answer. Writes also
 * raise an entity event on the shared event store, after the hub call has finished. SaveAsync
 * chooses between add and update by whether the customer has an Id. Only GetPaginated2Async
 * converts its order criteria to a serializable form; the other ordered queries send them as
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiCustomerService : ICustomerService
{
    /// <summary>
    /// Stored without null checks, so a null argument fails only when a method first uses it.
    /// </summary>
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiCustomerService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Customer> AddAsync(Customer customer)
    {
        var result = await _apiClient.Hub.Customer_AddAsync(customer);
        // The event carries the server's returned copy, with its new Id. It is raised only after
        // the hub call completes, so a failed call announces nothing.
        await _entityEventStore.Raise(new EntityCreatedEvent<Customer>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(Customer customer)
    {
        // The hub answers with a flag only, so the deleted event below carries the caller's own
        // customer instance.
        var result = await _apiClient.Hub.Customer_DeleteAsync(customer);
        // A false result raises no event and is returned as is.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Customer>(customer));
        return result;
    }

    public async Task<Customer?> FindByCodeAsync(string code, string[]? includes = null)
        => await _apiClient.Hub.Customer_FindByCodeAsync(code, includes);

    public async Task<Customer?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.Customer_FindByIdAsync(id, includes);

    public async Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
        => await _apiClient.Hub.Customer_FindByVatNumberAsync(vatNumber, includes);

    /// <summary>
    /// The filter, includes and includeDeleted flag all go to the hub unchanged; the client does no
    /// filtering of its own.
    /// </summary>
    public async Task<List<Customer>> GetAllAsync(CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Customer_GetAllAsync(filter, includes, includeDeleted);

    public async Task<Customer?> GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Customer_GetFirstAsync(orderCriteria, includes);

    public async Task<Customer?> GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Customer_GetLastAsync(orderCriteria, includes);

    /// <summary>
    /// The current Id and the order criteria are both sent as given, so the hub decides what counts
    /// as next. GetPreviousAsync does the same for the other direction.
    /// </summary>
    public async Task<Customer?> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Customer_GetNextAsync(currentId, orderCriteria, includes);

    public async Task<PaginatedResult<Customer>> GetPaginated2Async(int pageNumber = 1, int pageSize = 10, string? search = null, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
    {
        // A null list stays null rather than becoming empty. Otherwise each criterion is mapped in
        // order, so two criteria become two serializable entries in the same sequence.
        var serializableCriteria = orderCriteria == null
            ? null
            : orderCriteria.Select(criterion => criterion.ToSerializable()).ToList();
        return await _apiClient.Hub.Customer_GetPaginated2Async(pageNumber, pageSize, search, serializableCriteria, includes);
    }

    /// <summary>
    /// Takes a CustomerFilter where GetPaginated2Async takes order criteria, and sends it without
    /// conversion.
    /// </summary>
    public async Task<PaginatedResult<Customer>> GetPaginatedAsync(int pageNumber = 1, int pageSize = 10, string? search = null, CustomerFilter? filter = null, string[]? includes = null)
        => await _apiClient.Hub.Customer_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);

    public async Task<Customer?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Customer_GetPreviousAsync(currentId, orderCriteria, includes);

    public async Task<List<Customer>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Customer_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    public async Task<Customer> SaveAsync(Customer customer)
    {
        // A customer with no Id is treated as new and added; any Id, even one the server lacks,
        // goes to update.
        if (!customer.Id.HasValue)
        {
            // AddAsync and UpdateAsync each raise their own event, so every SaveAsync call raises
            // exactly one event, created or updated.
            return await AddAsync(customer);
        }

        return await UpdateAsync(customer);
    }

    public async Task<(int inserted, int updated)> SaveManyAsync(List<Customer> customers)
    {
        var result = await _apiClient.Hub.Customer_SaveManyAsync(customers);
        // The event's last count is always 0 here, because the bulk save reports only inserted and
        // updated totals. For example, a hub result of (3, 5) raises a changed event with 3, 5 and
        // 0.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Customer>(result.inserted, result.updated, 0));
        return result;
    }

    public async Task<Customer> UpdateAsync(Customer customer)
    {
        var result = await _apiClient.Hub.Customer_UpdateAsync(customer);
        // The event holds the customer passed in, not the returned result.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Customer>(customer));
        // The caller gets the hub's returned copy, even though the event carried the input.
        return result;
    }
}
