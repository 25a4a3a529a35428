using Shared.Data.Entities;

namespace Shared.Common.Models;

/// <summary>
/// A document with the handling units its line allocations go to, each unit listed once.
/// </summary>
public class DocumentModel
{
    public Guid? Id { get; }
    public List<HandlingUnit> HandlingUnits { get; }

    public DocumentModel(Document document)
    {
        Id = document.Id;
        HandlingUnits = (document.DocumentLines ?? [])
            .SelectMany(line => line.DocumentLineAllocations ?? [])
            .Select(allocation => allocation.DestinationHandlingUnit)
            .OfType<HandlingUnit>()
            .DistinctBy(hu => hu.Id)
            .ToList();
    }
}
