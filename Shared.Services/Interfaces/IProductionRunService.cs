/*
 * Contract for production runs: lookups by identifier or unfinished per egg grader, full and
 * unfinished lists, save and delete, quantity increments, and batch confirmations. Most results
 * are nullable, and the include arrays have no defaults.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IProductionRunService
    {
        Task<ProductionRun?> FindByIdAsync(Guid id, string[] includes);
        Task<ProductionRun?> FindUnfinishedAsync(Guid eggGraderId, string[] includes);
        Task<List<ProductionRun>> GetAllAsync(string[] includes, bool includeDeleted);
        Task<List<ProductionRun>> GetUnfinishedAsync(string[] includes);
        /// <summary>
        /// Both increment methods identify the run by egg grader identifier and the product by a
        /// GTIN string, not by run identifier. Each returns the run as ProductionRun?.
        /// </summary>
        Task<ProductionRun?> IncrementProductionRunProductQuantityByEggGraderIdAsync(Guid eggGraderId, string gtin);
        Task<ProductionRun?> IncrementProductionRunProductReportedQuantityByEggGraderIdAsync(Guid eggGraderId, string gtin);
        Task<ProductionRun?> SaveAsync(ProductionRun productionRun);
        Task<bool> DeleteAsync(ProductionRun productionRun);
        /// <summary>
        /// Both confirmation methods take a production run identifier and a production batch
        /// identifier, and return the nullable run.
        /// </summary>
        Task<ProductionRun?> ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId);
        Task<ProductionRun?> ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId);
    }
}
