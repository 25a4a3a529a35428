/*
 * Holds one stock row per product, packaging, location, handling unit and lot, with quantity and
 * availability in both its own and its base unit and the factor between them.
 */
using Shared.Data.Entities;

namespace Shared.Data.Models;

public class StockLevel
{
    public required Product Product { get; set; }
    public required ProductPackaging ProductPackaging { get; set; }
    public required Location Location { get; set; }
    public required HandlingUnit HandlingUnit { get; set; }
    public required Lot Lot { get; set; }
    public required UOM UOM { get; set; }
    public required decimal Quantity { get; set; }
    public required decimal Available { get; set; }
    public required UOM BaseUOM { get; set; }
    public required decimal BaseQuantity { get; set; }
    public required decimal BaseAvailable { get; set; }
    public required decimal UOMFactor { get; set; }
    /// <summary>
    /// Builds the same label as RawStockLevel but with no production batch segment; each absent
    /// part is skipped, while the blanks between placeholders remain.
    /// </summary>
    public string Name => $"{Product.Name} {(ProductPackaging != null ? $" - {ProductPackaging.Packaging}" : "")} {(HandlingUnit != null ? $" - {HandlingUnit.Series?.Name + " - " + HandlingUnit.Number} " : "")} {(Lot != null ? $" - {Lot.Code} " : "")}";
}
