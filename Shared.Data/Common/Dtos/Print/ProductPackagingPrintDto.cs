/*
 * Product packaging as printed: name, quantity, GTIN and alternative reference.
 */
namespace Shared.Common.Dtos.Print;

public class ProductPackagingPrintDto
{
    public string? Name { get; set; }
    public decimal Quantity { get; set; }
    public string? Gtin { get; set; }
    public string? AltReference { get; set; }
}
