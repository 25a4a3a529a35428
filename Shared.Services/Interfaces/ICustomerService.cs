/*
 * Contract for customer records, with much the same operations as ICarrierService but with
 * defaults throughout. Includes, filters and order lists default to null, includeDeleted defaults
 * to false, and paging starts at page 1 with 10 records. Because of these defaults, a call may
 * pass only the arguments it needs.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface ICustomerService
    {
        Task<Customer> AddAsync(Customer customer);
        Task<bool> DeleteAsync(Customer customer);
        Task<Customer?> FindByCodeAsync(string code, string[]? includes = null);
        Task<Customer?> FindByIdAsync(Guid id, string[]? includes = null);
        Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null);
        Task<List<Customer>> GetAllAsync(CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
        Task<Customer?> GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
        Task<Customer?> GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
        Task<Customer?> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
        /// <summary>
        /// With every parameter optional, two overloads of one name would make a call such as
        /// GetPaginatedAsync() ambiguous. The order-list form therefore has its own name, while
        /// GetPaginatedAsync takes the filter.
        /// </summary>
        Task<PaginatedResult<Customer>> GetPaginated2Async(int pageNumber = 1, int pageSize = 10, string? search = null, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
        Task<PaginatedResult<Customer>> GetPaginatedAsync(int pageNumber = 1, int pageSize = 10, string? search = null, CustomerFilter? filter = null, string[]? includes = null);
        Task<Customer?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null);
        Task<List<Customer>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
        Task<Customer> SaveAsync(Customer customer);
        /// <summary>
        /// SaveManyAsync returns the counts of inserted and updated customers as a tuple.
        /// </summary>
        Task<(int inserted, int updated)> SaveManyAsync(List<Customer> customers);
        Task<Customer> UpdateAsync(Customer customer);
    }
}
