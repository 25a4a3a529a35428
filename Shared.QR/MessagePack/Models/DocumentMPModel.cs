/*
 * Holds one document in packed form for DocumentCollectionMPModel, where each property stores a
 * short key into that class's value tables instead of the value itself. Non-nullable keys are the
 * fields that AddDocument packs with .Value and that GetDocuments reads with the non-nullable
 * helpers. Nullable keys cover the optional related-document, origin, supplier, driver, vehicle
 * and dispatch fields. The Key attributes fix each field's serialized position.
 */
using MessagePack;

namespace Shared.QR.MessagePack.Models;

[MessagePackObject]
public class DocumentMPModel
{
    [Key(0)] public short Id { get; set; }
    [Key(1)] public short DocumentTypeId { get; set; }
    [Key(2)] public short DocumentTypeCode { get; set; }
    [Key(3)] public short DocumentTypeDescription { get; set; }
    [Key(4)] public short SeriesId { get; set; }
    [Key(5)] public short SeriesCode { get; set; }
    /// <summary>
    /// Number is a key into Ints, which GetDocuments indexes directly.
    /// </summary>
    [Key(6)] public short Number { get; set; }
    [Key(7)] public short Barcode { get; set; }
    /// <summary>
    /// Date keys a date without time. DispatchDate below is packed with GetDateTimeKey and keeps
    /// its time.
    /// </summary>
    [Key(8)] public short Date { get; set; }
    [Key(9)] public short? RelatedDocumentId { get; set; }

    [Key(10)] public short? OriginLocationId { get; set; }
    [Key(11)] public short? OriginLocationName { get; set; }
    [Key(12)] public short? OriginLocationAddress { get; set; }
    [Key(13)] public short? OriginLocationCity { get; set; }
    [Key(14)] public short? OriginLocationPostalCode { get; set; }
    [Key(15)] public short? OriginLocationCountryName { get; set; }

    [Key(16)] public short? SupplierId { get; set; }
    [Key(17)] public short? SupplierName { get; set; }

    [Key(18)] public short DestinationLocationId { get; set; }
    [Key(19)] public short DestinationLocationName { get; set; }
    [Key(20)] public short DestinationLocationAddress { get; set; }
    [Key(21)] public short DestinationLocationCity { get; set; }
    [Key(22)] public short DestinationLocationPostalCode { get; set; }
    [Key(23)] public short DestinationLocationCountryName { get; set; }

    [Key(24)] public short? DriverId { get; set; }
    [Key(25)] public short? DriverName { get; set; }

    [Key(26)] public short? VehicleId { get; set; }
    [Key(27)] public short? VehicleModel { get; set; }
    [Key(28)] public short? VehicleLicensePlate { get; set; }

    [Key(29)] public short? DispatchDate { get; set; }
}
