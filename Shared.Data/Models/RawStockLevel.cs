/*
 * Holds one stock row with its product, packaging, location, handling unit, lot, batch and status,
 * plus its quantity in both its own and its base unit.
 */
using Shared.Data.Entities;
using Data.Entities.Enums;

namespace Shared.Data.Models;

public class RawStockLevel
{
    public required Product Product { get; set; }
    public required ProductPackaging ProductPackaging { get; set; }
    public required Location Location { get; set; }
    public required HandlingUnit HandlingUnit { get; set; }
    public required Lot Lot { get; set; }
    public required ProductionBatch ProductionBatch { get; set; }
    public required UOM UOM { get; set; }
    public required StockStatus Status { get; set; }
    public decimal Quantity { get; set; }
    public decimal UOMFactor { get; set; }
    public required UOM BaseUOM { get; set; }
    public decimal BaseQuantity { get; set; }
    /// <summary>
    /// Every optional part adds a " - " segment only when its object is not null, while the spaces
    /// between the placeholders stay, so missing parts leave extra blanks; a handling unit without
    /// a series concatenates null as empty, giving " - 5" for number 5.
    /// </summary>
    public string Name => $"{Product.Name} {(ProductPackaging != null ? $" - {ProductPackaging.Packaging}" : "")} {(ProductionBatch != null ? $" - [{ProductionBatch.BatchCode}] " : "")} {(HandlingUnit != null ? $" - {HandlingUnit.Series?.Name + " - " + HandlingUnit.Number} " : "")} {(Lot != null ? $" - {Lot.Code} " : "")}";
}
