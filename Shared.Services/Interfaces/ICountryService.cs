/*
 * Country lookups: one by ISO2 code with a non-nullable result, and a full list that can include
 * deleted ones.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ICountryService
    {
        Task<Country> FindByIso2Async(string iso2, string[]? includes = null);
        Task<List<Country>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    }
}
