/*
 * Packs Document entities and their lines into a compact MessagePack shape, and unpacks them
 * again. Each document or line becomes a model whose fields are short keys, while the actual
 * values sit in the typed tables Guids, Ints, Strings, Dates and DateTimes. AddDocument turns
 * values into keys through the Get…Key helpers and appends the models. GetDocuments turns keys
 * back through the Get…Value helpers and regroups the lines under their document. The dictionaries
 * these methods touch must be non-null beforehand, since nothing here creates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using Shared.Data.Entities;

namespace Shared.QR.MessagePack.Models;

[MessagePackObject]
public partial class DocumentCollectionMPModel
{
    /// <summary>
    /// Value tables: each maps a short key to one value, and the model fields store these keys
    /// instead of the values.
    /// </summary>
    [Key(0)] public Dictionary<short, Guid> Guids { get; set; }
    [Key(1)] public Dictionary<short, int> Ints { get; set; }
    [Key(2)] public Dictionary<short, string> Strings { get; set; }
    [Key(3)] public Dictionary<short, DateOnly> Dates { get; set; }
    [Key(4)] public Dictionary<short, DateTime> DateTimes { get; set; }
    [Key(5)] public Dictionary<short, double> Doubles { get; set; }

    /// <summary>
    /// Position keys are assigned by AddDocument as Count + 1. The shorts inside each model point
    /// into the value tables, not into this dictionary.
    /// </summary>
    [Key(10)] public Dictionary<short, DocumentMPModel> Documents { get; set; }

    /// <summary>
    /// Lines from all documents are stored flat here. A line is tied to its document only through
    /// its DocumentId key.
    /// </summary>
    [Key(11)] public Dictionary<short, DocumentLineMPModel> DocumentLines { get; set; }

    /// <summary>
    /// Rebuilds every packed document with its lines, in the dictionary's enumeration order.
    /// Required fields go through the non-nullable helpers and optional ones through the nullable
    /// helpers, mirroring which fields AddDocument packs with .Value.
    /// </summary>
    public List<Document> GetDocuments()
    {
        var documents = new List<Document>();

        foreach (var documentEntry in Documents)
        {
            // Line DocumentId values hold the document's Guid key, not its position key in
            // Documents.
            var documentModelId = documentEntry.Value.Id;
            var documentModel = documentEntry.Value;

            // Number bypasses the helpers and indexes Ints directly, so a missing key throws
            // KeyNotFoundException.
            var document = new Document()
            {
                Id = GetGuidValue(documentModel.Id),
                DocumentTypeId = GetGuidValue(documentModel.DocumentTypeId),
                DocumentTypeCode = GetStringValue(documentModel.DocumentTypeCode),
                DocumentTypeDescription = GetStringValue(documentModel.DocumentTypeDescription),
                SeriesId = GetGuidValue(documentModel.SeriesId),
                SeriesCode = GetStringValue(documentModel.SeriesCode),
                Number = Ints[documentModel.Number],
                Barcode = GetStringValue(documentModel.Barcode),
                Date = GetDateValue(documentModel.Date),
                RelatedDocumentId = GetNullableGuidValue(documentModel.RelatedDocumentId),
                OriginLocationId = GetNullableGuidValue(documentModel.OriginLocationId),
                OriginLocationName = GetNullableStringValue(documentModel.OriginLocationName),
                OriginLocationAddress = GetNullableStringValue(documentModel.OriginLocationAddress),
                OriginLocationCity = GetNullableStringValue(documentModel.OriginLocationCity),
                OriginLocationPostalCode = GetNullableStringValue(documentModel.OriginLocationPostalCode),
                OriginLocationCountryName = GetNullableStringValue(documentModel.OriginLocationCountryName),
                SupplierId = GetNullableGuidValue(documentModel.SupplierId),
                SupplierName = GetNullableStringValue(documentModel.SupplierName),
                DestinationLocationId = GetGuidValue(documentModel.DestinationLocationId),
                DestinationLocationName = GetStringValue(documentModel.DestinationLocationName),
                DestinationLocationAddress = GetStringValue(documentModel.DestinationLocationAddress),
                DestinationLocationCity = GetStringValue(documentModel.DestinationLocationCity),
                DestinationLocationPostalCode = GetStringValue(documentModel.DestinationLocationPostalCode),
                DestinationLocationCountryName = GetStringValue(documentModel.DestinationLocationCountryName),
                DriverId = GetNullableGuidValue(documentModel.DriverId),
                DriverName = GetNullableStringValue(documentModel.DriverName),
                VehicleId = GetNullableGuidValue(documentModel.VehicleId),
                VehicleModel = GetNullableStringValue(documentModel.VehicleModel),
                VehicleLicensePlate = GetNullableStringValue(documentModel.VehicleLicensePlate),
                DispatchDate = GetNullableDateTimeValue(documentModel.DispatchDate)
            };

            // Matches on the short Guid key, so a line is found only when its DocumentId was
            // packed under the same key as the document's Id, e.g. both 3. Each document scans the
            // whole DocumentLines table, so the cost grows with documents times lines.
            var lineModels = this.DocumentLines.Where(d => d.Value.DocumentId == documentModelId);

            var lines = new List<DocumentLine>();

            // Lines come out in DocumentLines enumeration order. LineNumber is restored but not
            // used for sorting.
            foreach (var lineEntry in lineModels)
            {
                var lineModel = lineEntry.Value;

                var line = new DocumentLine()
                {
                    Id = GetGuidValue(lineModel.Id),
                    DocumentId = GetGuidValue(lineModel.DocumentId),
                    LineNumber = GetIntValue(lineModel.LineNumber),
                    OriginDocumentLineId = GetNullableGuidValue(lineModel.OriginDocumentLineId),
                    ProductId = GetGuidValue(lineModel.ProductId),
                    Description = GetStringValue(lineModel.Description),
                    ProductReference = GetStringValue(lineModel.ProductReference),
                    UOMId = GetGuidValue(lineModel.UOMId),
                    UOMName = GetStringValue(lineModel.UOMName),
                    UOMAbbreviation = GetStringValue(lineModel.UOMAbbreviation)
                };

                lines.Add(line);
            }

            // A document with no matching lines gets an empty list rather than null.
            document.DocumentLines = lines;

            documents.Add(document);
        }

        return documents;
    }

    /// <summary>
    /// Packs a document and its lines, and returns true on both exit paths. Bad input surfaces as
    /// an exception instead, e.g. InvalidOperationException when a required nullable property such
    /// as Id is null.
    /// </summary>
    public bool AddDocument(Document document)
    {
        // A document whose Id is already packed is treated as added and skipped, lines included.
        if (Documents.Values.Any(d => Guids[d.Id] == document.Id.Value)) return true;

        // Required fields take .Value on the returned key, so a null key throws, while optional
        // fields keep the nullable key. Date passes through DateOnly.FromDateTime, which drops the
        // time of day, e.g. 14:30 on a given day packs as that day only.
        var documentModel = new DocumentMPModel
        {
            Id = GetGuidKey(document.Id.Value).Value,
            DocumentTypeId = GetGuidKey(document.DocumentTypeId.Value).Value,
            DocumentTypeCode = GetStringKey(document.DocumentTypeCode).Value,
            DocumentTypeDescription = GetStringKey(document.DocumentTypeDescription).Value,
            SeriesId = GetGuidKey(document.SeriesId.Value).Value,
            SeriesCode = GetStringKey(document.SeriesCode).Value,
            Number = GetIntKey(document.Number),
            Barcode = GetStringKey(document.Barcode).Value,
            Date = GetDateKey(DateOnly.FromDateTime(document.Date)),
            RelatedDocumentId = GetGuidKey(document.RelatedDocumentId),
            OriginLocationId = GetGuidKey(document.OriginLocationId),
            OriginLocationName = GetStringKey(document.OriginLocationName),
            OriginLocationAddress = GetStringKey(document.OriginLocationAddress),
            OriginLocationCity = GetStringKey(document.OriginLocationCity),
            OriginLocationPostalCode = GetStringKey(document.OriginLocationPostalCode),
            OriginLocationCountryName = GetStringKey(document.OriginLocationCountryName),
            SupplierId = GetGuidKey(document.SupplierId),
            SupplierName = GetStringKey(document.SupplierName),
            DestinationLocationId = GetGuidKey(document.DestinationLocationId).Value,
            DestinationLocationName = GetStringKey(document.DestinationLocationName).Value,
            DestinationLocationAddress = GetStringKey(document.DestinationLocationAddress).Value,
            DestinationLocationCity = GetStringKey(document.DestinationLocationCity).Value,
            DestinationLocationPostalCode = GetStringKey(document.DestinationLocationPostalCode).Value,
            DestinationLocationCountryName = GetStringKey(document.DestinationLocationCountryName).Value,
            DriverId = GetGuidKey(document.DriverId),
            DriverName = GetStringKey(document.DriverName),
            VehicleId = GetGuidKey(document.VehicleId),
            VehicleModel = GetStringKey(document.VehicleModel),
            VehicleLicensePlate = GetStringKey(document.VehicleLicensePlate),
            DispatchDate = GetDateTimeKey(document.DispatchDate)
        };

        // While entries are only added here, keys run from 1 to Count, e.g. the third document
        // gets key 3. In an unchecked context the short cast wraps once Count + 1 passes 32767.
        this.Documents[(short)(this.Documents.Count + 1)] = documentModel;

        // Lines are packed after their document and keep their own DocumentId rather than
        // document.Id. GetDocuments finds them only if the two carry the same Guid.
        foreach (var line in document.DocumentLines)
        {
            var lineModel = new DocumentLineMPModel
            {
                Id = GetGuidKey(line.Id.Value).Value,
                DocumentId = GetGuidKey(line.DocumentId.Value).Value,
                LineNumber = GetIntKey(line.LineNumber),
                OriginDocumentLineId = GetGuidKey(line.OriginDocumentLineId),
                ProductId = GetGuidKey(line.ProductId.Value).Value,
                Description = GetStringKey(line.Description).Value,
                ProductReference = GetStringKey(line.ProductReference).Value,
                UOMId = GetGuidKey(line.UOMId.Value).Value,
                UOMName = GetStringKey(line.UOMName).Value,
                UOMAbbreviation = GetStringKey(line.UOMAbbreviation).Value
            };

            // Uses the same Count + 1 keying as Documents, so line keys continue across documents,
            // e.g. two documents with two lines each give keys 1 to 4.
            DocumentLines[(short)(this.DocumentLines.Count + 1)] = lineModel;
        }

        return true;
    }
}
