/*
 * Contract for employees: lookups by identifier or code, full, paged and changed-since lists,
 * single and batch saves, deletion, and ordered navigation. Include names are mostly params
 * arrays. GetAllAsync and GetUpdatedSinceAsync, however, require both includes and includeDeleted
 * explicitly, with no defaults.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IEmployeeService
    {
        Task<Employee?> FindByIdAsync(Guid id, params string[] includes);
        Task<Employee?> FindByCodeAsync(string code, params string[] includes);
        Task<List<Employee>> GetAllAsync(string[]? includes, bool includeDeleted);
        Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, params string[]? includes);
        Task<Employee> AddAsync(Employee employee);
        Task<Employee> UpdateAsync(Employee employee);
        Task<Employee> SaveAsync(Employee employee);
        /// <summary>
        /// This is a separate save entry point next to SaveAsync. This contract does not say what
        /// default it sets.
        /// </summary>
        Task<Employee> SaveThenSetDefaultAsync(Employee employee);
        Task<bool> DeleteAsync(Employee employee);
        /// <summary>
        /// Returns how many employees were added and how many were updated, as a named tuple.
        /// </summary>
        Task<(int Added, int Updated)> SaveManyAsync(List<Employee> employees);
        Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted);
        /// <summary>
        /// The navigation members return a non-nullable Employee, while FindByIdAsync and
        /// FindByCodeAsync return Employee?.
        /// </summary>
        Task<Employee> GetFirstAsync(List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes);
        Task<Employee> GetLastAsync(List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes);
        Task<Employee> GetNextAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes);
        Task<Employee> GetPreviousAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria, params string[]? includes);
    }
}
