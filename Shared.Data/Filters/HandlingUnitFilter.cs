/*
 * Optional handling-unit search criteria: series id, unit identifier and label code text.
 */
namespace Shared.Data.Filters;
public class HandlingUnitFilter
{
    public Guid? SeriesId { get; set; }
    public string? HandlingUnitIdentifier { get; set; }
    public string? LabelCodeSearch { get; set; }
}
