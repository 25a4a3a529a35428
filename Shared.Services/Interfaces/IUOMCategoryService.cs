/*
 * Declares listing of UOMCategory records, either all of them or only those changed since a time.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IUOMCategoryService
    {
        Task<List<UOMCategory>> GetAllAsync(string[]? includes, bool includeDeleted = false);
        Task<List<UOMCategory>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    }
}
