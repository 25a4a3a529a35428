using Shared.Data.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Data.Entities;

/// <summary>
/// Lot de matière première ou de produit fini.
/// Un numéro de lot est constitué automatiquement selon un format configurable par série (req 18-20).
/// </summary>
public class Lot : BaseDbEntity
{
    /// <summary>
    /// Built from the series format; SeriesId and SequenceNumber hold the inputs it was made from.
    /// </summary>
    public string Code { get; set; }               // Numéro auto-généré selon le format de série (req 18)
    public Guid? LotTypeId { get; set; }
    public Guid? SeriesId { get; set; }
    /// <summary>
    /// Points from a chunk lot to the lot it was split from, so traceability can walk back to the
    /// source.
    /// </summary>
    public Guid? ParentId { get; set; }              // Lot chunk → lot source (conditionnement)
    public Guid? ProductionBatchId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? EggProductionSystemId { get; set; }  // Req 8-9 – Système de production
    public Guid? TradeLotId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    /// <summary>
    /// Taken from LotSequenceCounter.NextNumber for the matching series, packing centre and
    /// production date.
    /// </summary>
    public int? SequenceNumber { get; set; }
    public string? EggProducerCode { get; set; }     // Req 37-38 – Code producteur GDQ

    // Req 33 – Les 3 dates
    public DateTime? LayDate { get; set; }    // Date de ponte
    public DateTime? ProductionDate { get; set; }    // Date de production
    public DateTime? BestBeforeDate { get; set; }    // Date de DLC

    // Req 40 – Numéro de lot fournisseur
    public string? SupplierLotCode { get; set; }

    // Requirements for new lots of this type
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    /// <summary>
    /// Requirement flags are copied onto each lot from its LotType, so editing the type later
    /// leaves existing lots unchanged.
    /// </summary>
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    // Navigation
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public LotType? LotType { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public Product? Product { get; set; }
    public Supplier? Supplier { get; set; }
    public Series? Series { get; set; }
    public TradeLot? TradeLot { get; set; }

    // Helper properties for easy access
    [NotMapped] public bool HasEggProductionSystem => EggProductionSystemRequirement != PropertyRequirement.NotApplicable;
    /// <summary>
    /// Each Has* flag is true for any requirement other than NotApplicable, so optional fields
    /// count as present; it is computed and never stored.
    /// </summary>
    [NotMapped] public bool HasEggProducerCode => EggProducerCodeRequirement != PropertyRequirement.NotApplicable;
    [NotMapped] public bool HasLayDate => LayDateRequirement != PropertyRequirement.NotApplicable;
    [NotMapped] public bool HasProductionDate => ProductionDateRequirement != PropertyRequirement.NotApplicable;
    [NotMapped] public bool HasBestBeforeDate => BestBeforeDateRequirement != PropertyRequirement.NotApplicable;
}
