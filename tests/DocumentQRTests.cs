/*
 * Round-trips documents through the MessagePack collection model and through the QR service's
 * splitting into parts. A collection is filled with AddDocument, serialized and read back with
 * GetDocuments; the QR test checks that the parts' texts, joined in order and decoded from Base64,
 * equal the serialized bytes of a collection built from the same documents.
 */
using MessagePack;
using Shared.Data.Entities;
using Shared.QR;
using Shared.QR.MessagePack.Models;

namespace Shared.Tests;

public class DocumentQRTests
{
    /// <summary>
    /// These ids are shared by every document made here, so type, series, warehouse and unit values
    /// repeat across documents and lines.
    /// </summary>
    private static readonly Guid DocumentTypeId = Guid.NewGuid(), SeriesId = Guid.NewGuid(), WarehouseId = Guid.NewGuid(), UomId = Guid.NewGuid();

    /// <summary>
    /// Number is used as the day of March in both dates, so it must stay between 1 and 31.
    /// </summary>
    private static Document MakeDocument(int number, int lineCount, Guid? relatedDocumentId = null)
    {
        var id = Guid.NewGuid();
        return new Document
        {
            Id = id, DocumentTypeId = DocumentTypeId, DocumentTypeCode = "GR", DocumentTypeDescription = "Goods receipt",
            SeriesId = SeriesId, SeriesCode = "2025", Number = number, Barcode = $"GR2025{number}", Date = new DateTime(2025, 3, number),
            RelatedDocumentId = relatedDocumentId,
            DestinationLocationId = WarehouseId, DestinationLocationName = "Warehouse", DestinationLocationAddress = "Rua 1",
            DestinationLocationCity = "Leiria", DestinationLocationPostalCode = "2400-001", DestinationLocationCountryName = "Portugal",
            DispatchDate = new DateTime(2025, 3, number, 9, 30, 0, DateTimeKind.Utc),
            DocumentLines = Enumerable.Range(1, lineCount).Select(n => new DocumentLine
            {
                Id = Guid.NewGuid(), DocumentId = id, LineNumber = n, ProductId = Guid.NewGuid(), Description = $"Eggs {n}",
                ProductReference = $"P{n}", UOMId = UomId, UOMName = "Unit", UOMAbbreviation = "un"
            }).ToList()
        };
    }

    [Fact]
    public void J24_packed_documents_read_back_with_their_lines_and_shared_values_stored_once()
    {
        var second = MakeDocument(2, 3);
        // The first document points at the second by id, so the relation must survive reading
        // back.
        var documents = new[] { MakeDocument(1, 2, relatedDocumentId: second.Id), second };
        var collection = new DocumentCollectionMPModel();
        foreach (var document in documents)
            collection.AddDocument(document);

        var read = MessagePackSerializer.Deserialize<DocumentCollectionMPModel>(MessagePackSerializer.Serialize(collection));
        var result = read.GetDocuments();

        // OriginLocationName is never set, so it must come back as null as well.
        Assert.Equal(documents.Select(d => (d.Id, d.Number, d.Barcode, d.Date, d.RelatedDocumentId, d.DispatchDate, d.OriginLocationName)),
            result.Select(d => (d.Id, d.Number, d.Barcode, d.Date, d.RelatedDocumentId, d.DispatchDate, d.OriginLocationName)));
        Assert.Equal(documents.SelectMany(d => d.DocumentLines.Select(l => (l.Id, l.DocumentId, l.LineNumber, l.Description))),
            result.SelectMany(d => d.DocumentLines.Select(l => (l.Id, l.DocumentId, l.LineNumber, l.Description))));
        // Every document repeats the warehouse name, yet the string table holds it once.
        Assert.Single(read.Strings.Values, v => v == "Warehouse");
    }

    [Fact]
    public void J24_qr_parts_join_back_to_the_serialised_collection()
    {
        // Sixty lines make the payload large enough to need more than one part.
        var documents = new[] { MakeDocument(1, 60) };
        var collection = new DocumentCollectionMPModel();
        collection.AddDocument(documents[0]);

        var parts = new DocumentQRService().SerializeDocuments(documents).GetParts().ToList();

        Assert.True(parts.Count > 1);
        // Parts are numbered from 1 without gaps, and each one carries the total count.
        Assert.Equal(Enumerable.Range(1, parts.Count), parts.Select(p => p.Index));
        Assert.All(parts, p => Assert.Equal(parts.Count, p.Count));
        Assert.Equal(MessagePackSerializer.Serialize(collection), Convert.FromBase64String(string.Concat(parts.Select(p => p.Text))));
    }
}
