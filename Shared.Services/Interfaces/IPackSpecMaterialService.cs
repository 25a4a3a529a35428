/*
 * Read-only contract listing pack spec materials, with optional includes and deleted rows.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IPackSpecMaterialService
    {
        Task<List<PackSpecMaterial>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    }
}
