/*
 * Lists product packagings. Both includes and includeDeleted must be given.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IProductPackagingService
    {
        Task<List<ProductPackaging>> GetAllAsync(string[] includes, bool includeDeleted);
    }
}
