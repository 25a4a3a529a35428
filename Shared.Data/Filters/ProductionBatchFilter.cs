/*
 * Optional production-batch criteria: lists of batch, packing-center location and
 * production-system ids, and a production date.
 */
namespace Shared.Data.Filters;
public class ProductionBatchFilter
{
    public List<Guid>? Ids { get; set; }
    public List<Guid>? PackingCenterLocationIds { get; set; }
    public List<Guid>? EggProductionSystemIds { get; set; }
    public DateTime? ProductionDate { get; set; }
}
