/*
 * Holds one product planned within a production run, with its order document, BOM, packaging,
 * state and best-before date, and its PlannedQuantity, ReportedQuantity and Quantity values. Its
 * output is split over batches through ProductionRunProductBatch rows, each with its own Quantity
 * and ReportedQuantity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Data.Entities
{
    public class ProductionRunProduct : BaseDbEntity
    {
        public Guid? ProductionRunId { get; set; }
        public int MobaId { get; set; }
        public Guid? ProductionOrderDocumentId { get; set; }
        public DateTime? StartDate { get; set; }
        public Guid? ProductId { get; set; }
        public Guid? BOMId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public decimal PlannedQuantity { get; set; }
        public decimal ReportedQuantity { get; set; }
        public decimal Quantity { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public string LanesStr {  get; set; }
        public string ZonesStr { get; set; }
        public Guid? ProductionStateId { get; set; }

        public Document? ProductionOrderDocument { get; set; }
        public Product? Product { get; set; }
        public BOM? BOM { get; set; }
        public ProductPackaging? ProductPackaging { get; set; }
        public ProductionState? ProductionState { get; set; }
        public ProductionRun? ProductionRun { get; set; }

        /// <summary>
        /// NotMapped keeps this property out of the table, so it is never loaded from or saved to
        /// the database.
        /// </summary>
        [NotMapped]
        public int StateSortOrder { get; }

        public List<ProductionRunProductBatch>? ProductionRunProductBatches { get; set; }
    }
}
