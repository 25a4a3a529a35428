/*
 * Describes one egg supply fed into a production run: producer type and code, lay date, infeed
 * type, production system, pavillion Location, supplier, lot, quantity, zones and a supply status.
 * SortOrder and IsNext are plain stored values. The run reaches its supplies through
 * ProductionRun.ProductionRunSupplies, because this class has no navigation back to the run.
 */
using Shared.Data.Enums;
using System;

namespace Shared.Data.Entities
{
    public class ProductionRunSupply : BaseDbEntity
    {
        public Guid? ProductionRunId { get; set; }
        public int MobaId { get; set; }
        public EggProducerTypeCode? EggProducerTypeCode { get; set; }
        public DateTime? LayDate { get; set; }
        public InfeedTypeCode? InfeedTypeCode { get; set; }
        public Guid? EggProductionSystemId { get; set; }
        public Guid? PavillionId { get; set; }
        public Guid? SupplierId { get; set; }
        public Guid? LotId { get; set; }
        public bool IsNext { get; set; }
        public int SortOrder { get; set; }

        public string EggProducerCode { get; set; }
        public decimal Quantity { get; set; }
        public string ZonesStr { get; set; }

        public Guid? ProductionRunSupplyStatusId { get; set; }

        public EggProductionSystem? EggProductionSystem { get; set; }
        public Location? Pavillion { get; set; }
        public Supplier? Supplier { get; set; }
        public Lot? Lot { get; set; }
        public ProductionRunSupplyStatus? ProductionRunSupplyStatus { get; set; }
    }
}
