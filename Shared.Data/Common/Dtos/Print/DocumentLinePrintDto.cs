/*
 * One document line as a print report reads it: product, packaging and unit, plus quantity,
 * prices, discounts, VAT and line totals, all kept as supplied, since nothing here derives a total
 * from prices or percentages.
 */
namespace Shared.Common.Dtos.Print;

public class DocumentLinePrintDto
{
    public int Line { get; set; }
    public ProductPrintDto? Product { get; set; }
    public decimal Quantity { get; set; }
    public ProductPackagingPrintDto? ProductPackaging { get; set; }
    public UomPrintDto? Uom { get; set; }
    public decimal PriceUnit { get; set; }
    public decimal UnitPriceWithoutVat { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal DiscountPercentage { get; set; }
    public decimal DiscountTotal { get; set; }
    public decimal DiscountValue { get; set; }
    public decimal LineTotalWithoutVat { get; set; }
    public decimal LineTotalWithVat { get; set; }
    public decimal VatValue { get; set; }
    public decimal VatPercentage { get; set; }
}
