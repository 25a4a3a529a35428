/*
 * One product row of a handling unit: product, packaging, unit and lot, with quantity and
 * contained quantity.
 */
namespace Shared.Common.Dtos.Print;

public class HandlingUnitProductPrintDto
{
    public ProductPrintDto? Product { get; set; }
    public ProductPackagingPrintDto? ProductPackaging { get; set; }
    public decimal Quantity { get; set; }
    public decimal ContainedQuantity { get; set; }
    public UomPrintDto? Uom { get; set; }
    public LotPrintDto? Lot { get; set; }
}
