/*
 * Contract to list, find, add, update and delete BOM records, with a lookup by product id. The
 * delete call reports its result as a bool.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IBOMService
    {
        Task<List<BOM>> BOM_GetAllAsync(string[] includes = null, bool includeDeleted = false);
        Task<BOM?> BOM_FindByIdAsync(Guid id, string[] includes = null);
        Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[] includes = null);
        Task<BOM> BOM_AddAsync(BOM bom);
        Task<BOM> BOM_UpdateAsync(BOM bom);
        Task<bool> BOM_DeleteAsync(BOM bom);
    }
}
