/*
 * Filter for carriers, adding an optional active flag to the base entity filter.
 */
namespace Shared.Data.Filters;

public class CarrierFilter : BaseEntityFilter
{
    public bool? Active { get; set; }
}
