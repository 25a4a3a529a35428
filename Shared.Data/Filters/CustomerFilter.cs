/*
 * Filter for customers, adding optional active and pending-order flags to the base filter.
 */
namespace Shared.Data.Filters;

public class CustomerFilter : BaseEntityFilter
{
    public bool? Active { get; set; }
    public bool? HasPendingOrders { get; set; }
}
