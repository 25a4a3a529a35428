/*
 * Holds one document's header: type, series and number, dates, supplier and customer references,
 * origin and destination locations, customer, supplier, driver, vehicle, carrier, and its lines.
 * Most related records appear twice. One copy is a nullable id or navigation object. The other is
 * a set of separate text fields, such as SeriesCode beside Series or OriginLocationCity beside
 * OriginLocation. Each setter passes only its own field to the base class's SetProperty. So
 * setting an id, a text field or a navigation object never changes any of the others, and keeping
 * them consistent is up to the caller.
 */
namespace Shared.Data.Entities;

public class Document : BaseDbEntity
{
    private Guid? _documentTypeId;
    private string? _documentTypeCode;
    private string? _documentTypeDescription;
    private Guid? _seriesId;
    private string? _seriesCode;
    /// <summary>
    /// Number is a plain int, so a document that was never numbered reads 0 rather than null.
    /// </summary>
    private int _number;
    /// <summary>
    /// Barcode is a free string; nothing in this class ties it to Number, SeriesCode or
    /// DocumentTypeCode.
    /// </summary>
    private string? _barcode;
    /// <summary>
    /// Date is not nullable and reads DateTime.MinValue until set, while DispatchDate stays null
    /// until set. Test Date against MinValue, not null, to see whether it was filled in.
    /// </summary>
    private DateTime _date;
    private DateTime? _dispatchDate;
    /// <summary>
    /// The supplier and customer document references are plain nullable strings, separate from the
    /// Supplier and Customer records.
    /// </summary>
    private string? _supplierDocumentReference;
    private string? _customerDocumentReference;
    /// <summary>
    /// RelatedDocumentId is only an id with no navigation object beside it, so reaching the related
    /// document takes its own lookup.
    /// </summary>
    private Guid? _relatedDocumentId;
    /// <summary>
    /// Origin and destination each carry an id, a navigation object and five text fields: name,
    /// address, city, postal code and country name. The country is kept by name only, with no
    /// country id.
    /// </summary>
    private Guid? _originLocationId;
    private string? _originLocationName;
    private string? _originLocationAddress;
    private string? _originLocationCity;
    private string? _originLocationPostalCode;
    private string? _originLocationCountryName;
    private Guid? _destinationLocationId;
    private string? _destinationLocationName;
    private string? _destinationLocationAddress;
    private string? _destinationLocationCity;
    private string? _destinationLocationPostalCode;
    private string? _destinationLocationCountryName;
    /// <summary>
    /// The customer has a name field and a Customer navigation object but no id field in this
    /// class. Supplier, driver and vehicle each also have an id.
    /// </summary>
    private string? _customerName;
    private Guid? _supplierId;
    private string? _supplierName;
    private Guid? _driverId;
    private string? _driverName;
    private Guid? _vehicleId;
    private string? _vehicleModel;
    private string? _vehicleLicensePlate;
    /// <summary>
    /// CarrierName is the only carrier data here; there is no carrier id or navigation object.
    /// </summary>
    private string? _carrierName;
    private DocumentType? _documentType;
    /// <summary>
    /// The status is held only as a navigation object, with no id or code field beside it. Its code
    /// is read through DocumentStatus.Code.
    /// </summary>
    private DocumentStatus? _documentStatus;
    private Series? _series;
    private Location? _originLocation;
    private Location? _destinationLocation;
    private Customer? _customer;
    /// <summary>
    /// The delivery address is only a navigation object. It is separate from the destination
    /// location's own id and text fields.
    /// </summary>
    private CustomerAddress? _deliveryCustomerAddress;
    private Supplier? _supplier;
    private Driver? _driver;
    private Vehicle? _vehicle;
    /// <summary>
    /// DocumentLines is nullable, and null is a different state from an empty list, so check for
    /// null before iterating.
    /// </summary>
    private List<DocumentLine>? _documentLines;

    public Guid? DocumentTypeId { get => _documentTypeId; set => SetProperty(ref _documentTypeId, value); }
    public string? DocumentTypeCode { get => _documentTypeCode; set => SetProperty(ref _documentTypeCode, value); }
    public string? DocumentTypeDescription { get => _documentTypeDescription; set => SetProperty(ref _documentTypeDescription, value); }
    public Guid? SeriesId { get => _seriesId; set => SetProperty(ref _seriesId, value); }
    public string? SeriesCode { get => _seriesCode; set => SetProperty(ref _seriesCode, value); }
    public int Number { get => _number; set => SetProperty(ref _number, value); }
    public string? Barcode { get => _barcode; set => SetProperty(ref _barcode, value); }
    public DateTime Date { get => _date; set => SetProperty(ref _date, value); }
    public DateTime? DispatchDate { get => _dispatchDate; set => SetProperty(ref _dispatchDate, value); }
    public string? SupplierDocumentReference { get => _supplierDocumentReference; set => SetProperty(ref _supplierDocumentReference, value); }
    public string? CustomerDocumentReference { get => _customerDocumentReference; set => SetProperty(ref _customerDocumentReference, value); }
    public Guid? RelatedDocumentId { get => _relatedDocumentId; set => SetProperty(ref _relatedDocumentId, value); }
    public Guid? OriginLocationId { get => _originLocationId; set => SetProperty(ref _originLocationId, value); }
    public string? OriginLocationName { get => _originLocationName; set => SetProperty(ref _originLocationName, value); }
    public string? OriginLocationAddress { get => _originLocationAddress; set => SetProperty(ref _originLocationAddress, value); }
    public string? OriginLocationCity { get => _originLocationCity; set => SetProperty(ref _originLocationCity, value); }
    public string? OriginLocationPostalCode { get => _originLocationPostalCode; set => SetProperty(ref _originLocationPostalCode, value); }
    public string? OriginLocationCountryName { get => _originLocationCountryName; set => SetProperty(ref _originLocationCountryName, value); }
    public Guid? DestinationLocationId { get => _destinationLocationId; set => SetProperty(ref _destinationLocationId, value); }
    public string? DestinationLocationName { get => _destinationLocationName; set => SetProperty(ref _destinationLocationName, value); }
    public string? DestinationLocationAddress { get => _destinationLocationAddress; set => SetProperty(ref _destinationLocationAddress, value); }
    public string? DestinationLocationCity { get => _destinationLocationCity; set => SetProperty(ref _destinationLocationCity, value); }
    public string? DestinationLocationPostalCode { get => _destinationLocationPostalCode; set => SetProperty(ref _destinationLocationPostalCode, value); }
    public string? DestinationLocationCountryName { get => _destinationLocationCountryName; set => SetProperty(ref _destinationLocationCountryName, value); }
    public string? CustomerName { get => _customerName; set => SetProperty(ref _customerName, value); }
    public Guid? SupplierId { get => _supplierId; set => SetProperty(ref _supplierId, value); }
    public string? SupplierName { get => _supplierName; set => SetProperty(ref _supplierName, value); }
    public Guid? DriverId { get => _driverId; set => SetProperty(ref _driverId, value); }
    public string? DriverName { get => _driverName; set => SetProperty(ref _driverName, value); }
    public Guid? VehicleId { get => _vehicleId; set => SetProperty(ref _vehicleId, value); }
    public string? VehicleModel { get => _vehicleModel; set => SetProperty(ref _vehicleModel, value); }
    public string? VehicleLicensePlate { get => _vehicleLicensePlate; set => SetProperty(ref _vehicleLicensePlate, value); }
    public string? CarrierName { get => _carrierName; set => SetProperty(ref _carrierName, value); }
    public DocumentType? DocumentType { get => _documentType; set => SetProperty(ref _documentType, value); }
    public DocumentStatus? DocumentStatus { get => _documentStatus; set => SetProperty(ref _documentStatus, value); }
    public Series? Series { get => _series; set => SetProperty(ref _series, value); }
    public Location? OriginLocation { get => _originLocation; set => SetProperty(ref _originLocation, value); }
    public Location? DestinationLocation { get => _destinationLocation; set => SetProperty(ref _destinationLocation, value); }
    public Customer? Customer { get => _customer; set => SetProperty(ref _customer, value); }
    public CustomerAddress? DeliveryCustomerAddress { get => _deliveryCustomerAddress; set => SetProperty(ref _deliveryCustomerAddress, value); }
    public Supplier? Supplier { get => _supplier; set => SetProperty(ref _supplier, value); }
    public Driver? Driver { get => _driver; set => SetProperty(ref _driver, value); }
    public Vehicle? Vehicle { get => _vehicle; set => SetProperty(ref _vehicle, value); }
    public List<DocumentLine>? DocumentLines { get => _documentLines; set => SetProperty(ref _documentLines, value); }
}
