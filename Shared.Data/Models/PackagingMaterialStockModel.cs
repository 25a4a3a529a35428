/*
 * Compares required and available packaging stock and derives a status color from them.
 */
using Shared.Data.Entities;

namespace Shared.Data.Models;

public class PackagingMaterialStockModel
{
    public required Product Product { get; init; }
    public required UOM UOM { get; init; }
    public required decimal RequiredQuantity { get; init; }
    public required decimal AvailableQuantity { get; set; }
    /// <summary>
    /// The required check runs first, so required 10 and available 10 gives "green", 4 gives
    /// "orange" and 0 gives "red", while required 0 and available 0 gives "green".
    /// </summary>
    public string? Color => AvailableQuantity >= RequiredQuantity ? "green" : AvailableQuantity == 0 ? "red" : "orange";
}
