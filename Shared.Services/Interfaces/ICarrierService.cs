/*
 * Contract for carrier records: add, update, save, bulk save and delete, lookups by id, code or
 * VAT number, filtered and paginated lists, changes since a time, and first, last, next and
 * previous navigation. Unlike ICustomerService, no parameter has a default value, so every call
 * passes its includes array and any filter or deleted flag.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface ICarrierService
    {
        Task<Carrier> AddAsync(Carrier carrier);
        Task<bool> DeleteAsync(Carrier carrier);
        Task<Carrier?> FindByCodeAsync(string code, string[] includes);
        Task<Carrier?> FindByIdAsync(Guid id, string[] includes);
        Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[] includes);
        Task<List<Carrier>> GetAllAsync(CarrierFilter filter, string[] includes, bool includeDeleted);
        /// <summary>
        /// The four navigation calls take a nullable order list. GetNext and GetPrevious also take
        /// the id of the record to step from.
        /// </summary>
        Task<Carrier?> GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria, string[] includes);
        Task<Carrier?> GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria, string[] includes);
        Task<Carrier?> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes);
        Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, CarrierFilter filter, string[] includes);
        /// <summary>
        /// The two GetPaginatedAsync overloads differ only in taking a CarrierFilter or an order
        /// list after the search text.
        /// </summary>
        Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes);
        Task<Carrier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes);
        Task<List<Carrier>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted);
        Task<Carrier> SaveAsync(Carrier carrier);
        /// <summary>
        /// SaveManyAsync reports how many carriers it created and how many it updated as a tuple.
        /// </summary>
        Task<(int created, int updated)> SaveManyAsync(List<Carrier> carriers);
        Task<Carrier> UpdateAsync(Carrier carrier);
    }
}
