/*
 * Lists production run statuses. Both includes and includeDeleted are required.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IProductionRunStatusService
    {
        Task<List<ProductionRunStatus>> GetAllAsync(string[] includes, bool includeDeleted);
    }
}
