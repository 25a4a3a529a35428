/*
 * Read-only contract for location types: lookup by identifier with params include names, the full
 * list, and rows changed since a timestamp.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ILocationTypeService
    {
        Task<LocationType> FindByIdAsync(Guid id, params string[] includes);
        Task<List<LocationType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    }
}
