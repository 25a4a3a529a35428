/*
 * One line of a document: its position, product, quantity with unit, prices, discounts, VAT and
 * its allocation records. The line points to its document only through DocumentId, and the
 * document points back through its DocumentLines list. Nothing here keeps the two in step.
 */
namespace Shared.Data.Entities;

public class DocumentLine : BaseDbEntity
{
    private Guid? _documentId;
    /// <summary>
    /// LineNumber is an int that reads 0 until set, and nothing here checks that it is unique
    /// within a document.
    /// </summary>
    private int _lineNumber;
    /// <summary>
    /// OriginDocumentLineId is only an id with no navigation object, so reaching the source line
    /// needs its own lookup.
    /// </summary>
    private Guid? _originDocumentLineId;
    private Guid? _productId;
    private string? _description;
    private string? _productReference;
    private decimal _quantity;
    /// <summary>
    /// UOMId, UOMName and UOMAbbreviation are kept apart from the UOM navigation object, so
    /// assigning UOM does not refresh them.
    /// </summary>
    private Guid? _uOMId;
    private string? _uOMName;
    private string? _uOMAbbreviation;
    /// <summary>
    /// The price, discount, total and VAT amounts are separate stored decimals, and no property
    /// here computes one from another. Changing Quantity or PriceUnit leaves LineTotalWithoutVat,
    /// VatValue and LineTotalWithVat as they were.
    /// </summary>
    private decimal _priceUnit;
    private decimal _unitPriceWithoutVat;
    private decimal _discountAmount;
    private decimal _discountPercentage;
    private decimal _discountTotal;
    private decimal _discountValue;
    private decimal _lineTotalWithoutVat;
    private decimal _lineTotalWithVat;
    private decimal _vatValue;
    private decimal _vatPercentage;
    private Product? _product;
    private UOM? _uOM;
    /// <summary>
    /// The packaging is held only as a navigation object, with no id field beside it.
    /// </summary>
    private ProductPackaging? _productPackaging;
    /// <summary>
    /// DocumentLineAllocations is nullable, and null is a different state from an empty list.
    /// </summary>
    private List<DocumentLineAllocation>? _documentLineAllocations;

    public Guid? DocumentId { get => _documentId; set => SetProperty(ref _documentId, value); }
    public int LineNumber { get => _lineNumber; set => SetProperty(ref _lineNumber, value); }
    public Guid? OriginDocumentLineId { get => _originDocumentLineId; set => SetProperty(ref _originDocumentLineId, value); }
    public Guid? ProductId { get => _productId; set => SetProperty(ref _productId, value); }
    public string? Description { get => _description; set => SetProperty(ref _description, value); }
    public string? ProductReference { get => _productReference; set => SetProperty(ref _productReference, value); }
    public decimal Quantity { get => _quantity; set => SetProperty(ref _quantity, value); }
    public Guid? UOMId { get => _uOMId; set => SetProperty(ref _uOMId, value); }
    public string? UOMName { get => _uOMName; set => SetProperty(ref _uOMName, value); }
    public string? UOMAbbreviation { get => _uOMAbbreviation; set => SetProperty(ref _uOMAbbreviation, value); }
    public decimal PriceUnit { get => _priceUnit; set => SetProperty(ref _priceUnit, value); }
    public decimal UnitPriceWithoutVat { get => _unitPriceWithoutVat; set => SetProperty(ref _unitPriceWithoutVat, value); }
    public decimal DiscountAmount { get => _discountAmount; set => SetProperty(ref _discountAmount, value); }
    public decimal DiscountPercentage { get => _discountPercentage; set => SetProperty(ref _discountPercentage, value); }
    public decimal DiscountTotal { get => _discountTotal; set => SetProperty(ref _discountTotal, value); }
    public decimal DiscountValue { get => _discountValue; set => SetProperty(ref _discountValue, value); }
    public decimal LineTotalWithoutVat { get => _lineTotalWithoutVat; set => SetProperty(ref _lineTotalWithoutVat, value); }
    public decimal LineTotalWithVat { get => _lineTotalWithVat; set => SetProperty(ref _lineTotalWithVat, value); }
    public decimal VatValue { get => _vatValue; set => SetProperty(ref _vatValue, value); }
    public decimal VatPercentage { get => _vatPercentage; set => SetProperty(ref _vatPercentage, value); }
    public Product? Product { get => _product; set => SetProperty(ref _product, value); }
    public UOM? UOM { get => _uOM; set => SetProperty(ref _uOM, value); }
    public ProductPackaging? ProductPackaging { get => _productPackaging; set => SetProperty(ref _productPackaging, value); }
    public List<DocumentLineAllocation>? DocumentLineAllocations { get => _documentLineAllocations; set => SetProperty(ref _documentLineAllocations, value); }
}
