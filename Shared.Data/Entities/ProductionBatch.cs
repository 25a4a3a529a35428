/*
 * Records one production batch: its codes, timing, packing location, egg origin and dates, plus
 * flags for whether finished goods, byproducts and waste are confirmed. A batch can belong to a
 * ProductionRun through ProductionRunId. It is tied to that run's products through
 * ProductionRunProductBatch rows, each holding the quantity for one product and batch pair.
 */
using System;
using System.Collections.Generic;

namespace Shared.Data.Entities
{
    public class ProductionBatch : BaseDbEntity
    {
        public Guid? SeriesId { get; set; }
        public Guid? ProductionRunId { get; set; }
        public DateTime ProductionDate { get; set; }
        public int LotSequenceNumber { get; set; }
        public string BatchCode { get; set; }
        public string TradeLotCode { get; set; }
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// Nullable while StartDateTime is not, so a batch can be stored with a start and no end
        /// yet.
        /// </summary>
        public DateTime? EndDateTime { get; set; }
        public Guid? PackingCenterLocationId { get; set; }
        public Guid? EggProductionSystemId { get; set; }
        public string EggProducerCode { get; set; }
        public DateTime? LayDate { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public Guid? ProductionBatchDocumentId { get; set; }

        public bool FinishedGoodsConfirmed { get; set; }
        public bool ByproductsConfirmed { get; set; }
        public bool WasteConfirmed { get; set; }

        public Series? Series { get; set; }
        public ProductionRun? ProductionRun { get; set; }
        public Location? PackingCenterLocation { get; set; }
        public EggProductionSystem? EggProductionSystem { get; set; }
        public Document? ProductionBatchDocument { get; set; }

        public List<DocumentProductionBatch>? DocumentProductionBatches { get; set; }
        public List<ProductionRunProductBatch>? ProductionRunProductBatches { get; set; }
    }
}
