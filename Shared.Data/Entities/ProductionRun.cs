/*
 * Describes one run on an egg grader: its date, start and end times, status, and packing, origin
 * and destination locations. It gathers the products, supplies and batches that point back to it
 * through their ProductionRunId.
 */
using System;
using System.Collections.Generic;

namespace Shared.Data.Entities
{
    public class ProductionRun : BaseDbEntity
    {
        public DateTime Date { get; set; }
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// Not nullable, so an end that was never set reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime EndDateTime { get; set; }
        public Guid? EggGraderId { get; set; }
        public Guid? PackingCenterLocationId { get; set; }
        public Guid? OriginLocationId { get; set; }
        public Guid? DestinationLocationId { get; set; }
        public Guid? ProductionRunStatusId { get; set; }

        public EggGrader? EggGrader { get; set; }
        public Location? PackingCenterLocation { get; set; }
        public Location? OriginLocation { get; set; }
        public Location? DestinationLocation { get; set; }
        public ProductionRunStatus? ProductionRunStatus { get; set; }

        public List<ProductionRunProduct>? ProductionRunProducts { get; set; }
        public List<ProductionRunSupply>? ProductionRunSupplies { get; set; }
        public List<ProductionBatch>? ProductionBatches { get; set; }
    }
}
