/*
 * Joins a ProductionRunProduct to a ProductionBatch, recording the Quantity and ReportedQuantity
 * of that product assigned to that batch.
 */
using System;

namespace Shared.Data.Entities
{
    public class ProductionRunProductBatch : BaseDbEntity
    {
        public Guid? ProductionRunProductId { get; set; }
        public Guid? ProductionBatchId { get; set; }
        public decimal Quantity { get; set; }
        public decimal ReportedQuantity { get; set; }

        public ProductionRunProduct? ProductionRunProduct { get; set; }
        public ProductionBatch? ProductionBatch { get; set; }
    }
}
