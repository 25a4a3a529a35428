/*
 * Root object of a printed document: type, series, number, status, dates and references, then the
 * parties, locations and transport details as optional nested records, and finally its lines and
 * handling units.
 */
namespace Shared.Common.Dtos.Print;

public class DocumentPrintDto
{
    public string? DocumentTypeCode { get; set; }
    public string? SeriesCode { get; set; }
    public int Number { get; set; }
    public string? DocumentStatusCode { get; set; }
    public DateTime Date { get; set; }
    public DateTime? DispatchDate { get; set; }
    public string? Barcode { get; set; }
    public string? SupplierDocumentReference { get; set; }
    public string? CustomerDocumentReference { get; set; }
    public LocationPrintDto? OriginLocation { get; set; }
    public LocationPrintDto? DestinationLocation { get; set; }
    public CustomerPrintDto? Customer { get; set; }
    public SupplierPrintDto? Supplier { get; set; }
    public AddressPrintDto? DeliveryAddress { get; set; }
    public DriverPrintDto? Driver { get; set; }
    public VehiclePrintDto? Vehicle { get; set; }
    public CarrierPrintDto? Carrier { get; set; }
    /// <summary>
    /// Both lists start empty rather than null, so a report can iterate them without a null check
    /// unless a caller assigns null.
    /// </summary>
    public List<DocumentLinePrintDto> DocumentLines { get; set; } = [];
    public List<HandlingUnitPrintDto> HandlingUnits { get; set; } = [];
}
