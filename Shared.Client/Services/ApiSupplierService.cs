/*
 * Implements the supplier service on the client by forwarding every call, with its arguments
 * unchanged, to the matching Supplier_ method on the injected API client's hub and awaiting the
 * result. SaveAsync is the one member with logic of its own, choosing between the add and update
 * calls. No state is kept besides the client reference.
 */
using Shared.Client.Interfaces;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Interfaces;
using Shared.Common;

namespace Shared.Client.Services;

public class ApiSupplierService(IApiClient apiClient) : ISupplierService
{
    /// <summary>
    /// Used by every method; each call reaches the server through its Hub property.
    /// </summary>
    private readonly IApiClient _apiClient = apiClient;

    public async Task<Supplier> AddAsync(Supplier supplier) => await _apiClient.Hub.Supplier_AddAsync(supplier);
    public async Task<bool> DeleteAsync(Supplier supplier) => await _apiClient.Hub.Supplier_DeleteAsync(supplier);
    public async Task<Supplier?> FindByCodeAsync(string code, params string[] includes) => await _apiClient.Hub.Supplier_FindByCodeAsync(code, includes);
    public async Task<Supplier?> FindByIdAsync(Guid id, params string[] includes) => await _apiClient.Hub.Supplier_FindByIdAsync(id, includes);
    public async Task<List<Supplier>> GetAllAsync(SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false) => await _apiClient.Hub.Supplier_GetAllAsync(filter, includes, includeDeleted);
    public async Task<Supplier?> GetFirstAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null) => await _apiClient.Hub.Supplier_GetFirstAsync(orderCriteria, includes);
    public async Task<Supplier?> GetLastAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null) => await _apiClient.Hub.Supplier_GetLastAsync(orderCriteria, includes);
    /// <summary>
    /// The current supplier's id and the ordering are sent together, so which supplier counts as
    /// next is decided by the hub from orderCriteria.
    /// </summary>
    public async Task<Supplier?> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null) => await _apiClient.Hub.Supplier_GetNextAsync(currentId, orderCriteria, includes);
    public async Task<PaginatedResult<Supplier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, SupplierFilter? supplierFilter, string[]? includes) => await _apiClient.Hub.Supplier_GetPaginatedAsync(pageNumber, pageSize, search, supplierFilter, includes);
    public async Task<Supplier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null) => await _apiClient.Hub.Supplier_GetPreviousAsync(currentId, orderCriteria, includes);
    public async Task<List<Supplier>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _apiClient.Hub.Supplier_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    /// <summary>
    /// A supplier whose Id is null is treated as new and goes to AddAsync; any non-null Id sends it
    /// to UpdateAsync, so each save makes exactly one hub call.
    /// </summary>
    public async Task<Supplier> SaveAsync(Supplier supplier) => supplier.Id is null ? await AddAsync(supplier) : await UpdateAsync(supplier);
    /// <summary>
    /// Unlike SaveAsync, the whole list goes in one hub call, which returns how many suppliers were
    /// added and how many updated.
    /// </summary>
    public async Task<(int Added, int Updated)> SaveManyAsync(List<Supplier> suppliers) => await _apiClient.Hub.Supplier_SaveManyAsync(suppliers);
    public async Task<Supplier> UpdateAsync(Supplier supplier) => await _apiClient.Hub.Supplier_UpdateAsync(supplier);
}
