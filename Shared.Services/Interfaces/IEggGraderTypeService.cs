/*
 * Read-only contract for egg grader types: lookup by identifier, the full list, and rows changed
 * since a given timestamp.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IEggGraderTypeService
    {
        Task<EggGraderType> FindByIdAsync(Guid id, params string[]? includes);
        Task<List<EggGraderType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<List<EggGraderType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    }
}
