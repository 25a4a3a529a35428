/*
 * Describes a kind of lot by code and name, with five PropertyRequirement settings for the egg
 * production system, producer code and three dates. Three predefined kinds have fixed codes and
 * fixed IDs.
 */
using Shared.Data.Enums;

namespace Shared.Data.Entities;

/// <summary>Type de lot : rawegg, finishedProduct, custom.</summary>
public class LotType : BaseDbEntity
{
    public const string RawEggCode = "rawegg";
    public const string FinishedProductCode = "finishedProduct";
    public const string CustomCode = "custom";
    
    public static readonly Guid RawEggId = Guid.Parse("34884e90-9366-49b4-8b21-c0f5558743db");
    public static readonly Guid FinishedProductId = Guid.Parse("99ad656f-847b-48da-9196-d6cdb497b271");
    public static readonly Guid CustomId = Guid.Parse("5c180d9b-81d5-4c55-9215-cdc00d4347fc");

    /// <summary>
    /// Each requirement defaults to NotApplicable, so a newly created type asks for none of these
    /// properties until set. Lot's Has* helpers read NotApplicable as absent.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; } = PropertyRequirement.NotApplicable;
    public PropertyRequirement EggProducerCodeRequirement { get; set; } = PropertyRequirement.NotApplicable;
    public PropertyRequirement LayDateRequirement { get; set; } = PropertyRequirement.NotApplicable;
    public PropertyRequirement ProductionDateRequirement { get; set; } = PropertyRequirement.NotApplicable;
    public PropertyRequirement BestBeforeDateRequirement { get; set; } = PropertyRequirement.NotApplicable;
    public string Code { get; set; }
    public string Name { get; set; }
}
