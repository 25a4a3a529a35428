/*
 * One packaging of a product: a name, a Packaging text, a decimal Quantity that reads 0 until set,
 * a GTIN and an alternate reference. Nothing here points back to the product; Product holds the
 * list.
 */
namespace Shared.Data.Entities;

public class ProductPackaging : BaseDbEntity
{
    private string? _name;
    private string? _packaging;
    private decimal _quantity;
    private string? _gTIN;
    private string? _altReference;

    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public string? Packaging { get => _packaging; set => SetProperty(ref _packaging, value); }
    public decimal Quantity { get => _quantity; set => SetProperty(ref _quantity, value); }
    public string? GTIN { get => _gTIN; set => SetProperty(ref _gTIN, value); }
    public string? AltReference { get => _altReference; set => SetProperty(ref _altReference, value); }
}
