/*
 * Product reference, name and barcode as printed; each may be null.
 */
namespace Shared.Common.Dtos.Print;

public class ProductPrintDto
{
    public string? Reference { get; set; }
    public string? Name { get; set; }
    public string? Barcode { get; set; }
}
