using Shared.Data.Entities;
using Shared.Data.Enums;
using Shared.Data.ValueObjects;

namespace Data.Entities.Models;

public class EggProducer
{
    public required string Code { get; init; }
    /// <summary>
    /// Null only if Supplier is null despite being required.
    /// </summary>
    public string? SupplierName => Supplier?.Name;
    public string? Description { get; }
    public required EggProducerTypeCode EggProducerTypeCode { get; init; }
    public required EggProductionSystem EggProductionSystem { get; init; }
    public required Location Location { get; init; }
    public required Supplier Supplier { get; init; }
    /// <summary>
    /// The type is recomputed from EggProducerTypeCode on every read, so the code and the type can
    /// never disagree.
    /// </summary>
    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);
}
