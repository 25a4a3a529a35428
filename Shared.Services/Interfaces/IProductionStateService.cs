/*
 * Lists production states. Both includes and includeDeleted are required.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IProductionStateService
    {
        Task<List<ProductionState>> GetAllAsync(string[] includes, bool includeDeleted);
    }
}
