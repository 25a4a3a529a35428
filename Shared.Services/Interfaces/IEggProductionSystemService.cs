/*
 * Read-only contract listing egg production systems, either all of them or those changed since a
 * timestamp, with optional includes.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IEggProductionSystemService
    {
        Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<List<EggProductionSystem>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    }
}
