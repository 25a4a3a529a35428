/*
 * Supplier code, name and VAT number as printed; all optional.
 */
namespace Shared.Common.Dtos.Print;

public class SupplierPrintDto
{
    public string? Code { get; set; }
    public string? Name { get; set; }
    public string? VatNumber { get; set; }
}
