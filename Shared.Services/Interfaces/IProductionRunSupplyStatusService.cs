/*
 * Lists production run supply statuses. Both includes and includeDeleted are required.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IProductionRunSupplyStatusService
    {
        Task<List<ProductionRunSupplyStatus>> GetAllAsync(string[] includes, bool includeDeleted);
    }
}
