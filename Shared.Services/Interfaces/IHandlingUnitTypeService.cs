/*
 * Contract for handling unit types: add, update, save and delete, lookup by identifier, full,
 * paged and changed-since lists, and ordered navigation. The navigation methods require an order
 * criteria list, and like FindByIdAsync they return a non-nullable type.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IHandlingUnitTypeService
    {
        Task<HandlingUnitType> AddAsync(HandlingUnitType handlingUnitType);
        Task<HandlingUnitType> UpdateAsync(HandlingUnitType handlingUnitType);
        Task<HandlingUnitType> SaveAsync(HandlingUnitType handlingUnitType);
        Task<bool> DeleteAsync(HandlingUnitType handlingUnitType);
        Task<HandlingUnitType> FindByIdAsync(Guid id, string[]? includes = null);
        Task<List<HandlingUnitType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        /// <summary>
        /// includeDeleted defaults to true here but to false in GetAllAsync, so the two lists can
        /// differ when both are called with defaults.
        /// </summary>
        Task<List<HandlingUnitType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = true);
        /// <summary>
        /// The include names are passed as includeProperties here, not includes.
        /// </summary>
        Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includeProperties = null);
        Task<HandlingUnitType> GetFirstAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null);
        Task<HandlingUnitType> GetLastAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null);
        Task<HandlingUnitType> GetNextAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null);
        Task<HandlingUnitType> GetPreviousAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null);
    }
}
