/*
 * Contract for mappings between egg graders and production systems. It covers add, update and
 * delete, lookup by identifier, full and per-grader lists, and rows changed since a timestamp.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IEggGraderProductionSystemMappingService
    {
        Task<EggGraderProductionSystemMapping> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
        Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
        Task<EggGraderProductionSystemMapping> FindByIdAsync(Guid id, params string[] includes);
        /// <summary>
        /// Here includes is a required array with no default. FindByIdAsync and
        /// GetByEggGraderIdAsync take params arrays, which callers may leave empty.
        /// </summary>
        Task<List<EggGraderProductionSystemMapping>> GetAllAsync(string[] includes, bool includeDeleted = false);
        Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, params string[] includes);
        Task<List<EggGraderProductionSystemMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false);
        Task<EggGraderProductionSystemMapping> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    }
}
