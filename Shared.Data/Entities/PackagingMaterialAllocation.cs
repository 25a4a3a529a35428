/*
 * Records one allocation of a packaging product for a document. It holds the quantity in a chosen
 * unit and a base quantity beside it. Origin and destination are given by location and handling
 * unit, with a lot. It is tied to a pack specification, one of its materials and a level number.
 */
using Data.Entities.Enums;
using Data.Entities.Interfaces;

namespace Shared.Data.Entities;

/// <summary>
/// Allocation d'un matériau d'emballage pour un document de conditionnement.
/// Enregistre les mouvements de stock entre locations et HUs.
/// </summary>
public class PackagingMaterialAllocation : BaseDbEntity, IAllocationEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? ProductId { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    /// <summary>
    /// Unit name and abbreviation are stored as plain text next to UOMId, so they can be read
    /// without loading the UOM row.
    /// </summary>
    public string? UOMName { get; set; }
    public string? UOMAbbreviation { get; set; }
    public decimal UOMFactor { get; set; }
    public decimal BaseQuantity { get; set; }
    /// <summary>
    /// Origin and destination are each given both as a location and as a handling unit. All four
    /// are nullable, so any of them may be left unset.
    /// </summary>
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? LotId { get; set; }
    public Guid? OriginHandlingUnitId { get; set; }
    public Guid? DestinationHandlingUnitId { get; set; }
    public StockMovementType? StockMovementType { get; set; }
    public Guid? PackSpecId { get; set; }
    public Guid? PackSpecMaterialId { get; set; }
    public int? LevelNumber { get; set; }

    // Navigation properties
    public Document? Document { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
    public Lot? Lot { get; set; }
    public HandlingUnit? OriginHandlingUnit { get; set; }
    public HandlingUnit? DestinationHandlingUnit { get; set; }
    public PackSpec? PackSpec { get; set; }
    public PackSpecMaterial? PackSpecMaterial { get; set; }
}
