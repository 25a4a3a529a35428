/*
 * Contract for egg sizes. It covers lookup by identifier, full and paged lists, saving, and
 * ordered navigation to the first and last size or one step from a current identifier.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IEggSizeService
    {
        Task<EggSize> FindByIdAsync(Guid id, string[]? includes = null);
        Task<List<EggSize>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<EggSize?> GetFirstAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
        Task<EggSize?> GetLastAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
        /// <summary>
        /// GetNextAsync returns EggSize?, while GetPreviousAsync returns a non-nullable EggSize.
        /// Only the former signals in its type that no neighbour may be found.
        /// </summary>
        Task<EggSize?> GetNextAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
        Task<PaginatedResult<EggSize>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
        Task<EggSize> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null);
        Task<EggSize> SaveAsync(EggSize eggSize);
    }
}
