/*
 * Contract for production batches: lookup by identifier, a filtered list that may be null, and
 * saving one batch. The filter has no default.
 */
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface IProductionBatchService
    {
        Task<ProductionBatch> FindByIdAsync(Guid productionBatchId, string[]? includes = null);
        Task<List<ProductionBatch>?> GetAllAsync(ProductionBatchFilter filter, string[]? includes = null, bool includeDeleted = false);
        Task<ProductionBatch> SaveAsync(ProductionBatch productionBatch);
    }
}
