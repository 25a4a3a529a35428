/*
 * Links a production run to an order Document; only the order side has a navigation.
 */
using System;

namespace Shared.Data.Entities
{
    public class ProductionRunProductionOrder : BaseDbEntity
    {
        public Guid ProductionRunId { get; set; }
        public Guid ProductionOrderId { get; set; }

        public Document? ProductionOrder { get; set; }
    }
}
