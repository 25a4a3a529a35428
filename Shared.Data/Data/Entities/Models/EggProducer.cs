using Shared.Data.Entities;
using Shared.Data.Enums;
using Shared.Data.ValueObjects;

namespace Data.Entities.Models;

public class EggProducer
{
    public required string Code { get; init; }
    /// <summary>
    /// Null for internal producers, which have a Location instead of a Supplier.
    /// </summary>
    public string? SupplierName => Supplier?.Name;
    public string? Description { get; init; }
    public required EggProducerTypeCode EggProducerTypeCode { get; init; }
    public required EggProductionSystem EggProductionSystem { get; init; }
    public Location? Location { get; init; }
    public Supplier? Supplier { get; init; }
    /// <summary>
    /// The parent location's name and the location's name for internal producers, the laying
    /// house's name for external ones.
    /// </summary>
    public required string LocationName { get; init; }
    /// <summary>
    /// The type is recomputed from EggProducerTypeCode on every read, so the code and the type can
    /// never disagree.
    /// </summary>
    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);
}
