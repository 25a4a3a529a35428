/*
 * Filter for egg producers by producer type, production system id and a list of location ids, each
 * optional.
 */
using Shared.Data.Enums;

namespace Shared.Data.Filters;

public class EggProducerFilter : BaseEntityFilter
{
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public List<Guid>? LocationIds { get; set; }
}
