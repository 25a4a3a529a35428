/*
 * Contract for egg graders, covering lookup by identifier or code, full and paged lists, changes
 * since a timestamp, and add, update, save and delete. SaveAsync is offered next to separate
 * AddAsync and UpdateAsync.
 */
using Shared.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IEggGraderService
    {
        Task<EggGrader> FindByIdAsync(Guid id, params string[]? includes);
        /// <summary>
        /// The code argument is nullable, but the return type is not. The types therefore say
        /// nothing about what happens when no grader matches.
        /// </summary>
        Task<EggGrader> FindByCodeAsync(string? code, params string[]? includes);
        Task<List<EggGrader>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<PaginatedResult<EggGrader>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes = null);
        Task<List<EggGrader>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
        Task<EggGrader> SaveAsync(EggGrader eggGrader);
        Task<EggGrader> AddAsync(EggGrader eggGrader);
        Task<EggGrader> UpdateAsync(EggGrader eggGrader);
        Task<bool> DeleteAsync(EggGrader eggGrader);
    }
}
