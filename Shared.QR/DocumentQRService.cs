using MessagePack;
using Shared.Data.Entities;
using Shared.QR.MessagePack.Models;

namespace Shared.QR;

/// <summary>
/// Packs documents into a DocumentCollectionMPModel, serialises it with MessagePack and splits the
/// bytes, as base64 text, into parts of one QR code each.
/// </summary>
public class DocumentQRService
{
    /// <summary>
    /// Characters per QR code; a version 40 code at medium error correction holds 2331 bytes, so
    /// this leaves codes small enough to scan from a label.
    /// </summary>
    private const int PartLength = 1000;

    private byte[] _payload = [];

    public DocumentQRService SerializeDocuments(IEnumerable<Document> documents)
    {
        var collection = new DocumentCollectionMPModel();
        foreach (var document in documents)
            collection.AddDocument(document);

        _payload = MessagePackSerializer.Serialize(collection);
        return this;
    }

    public IEnumerable<QRCodePart> GetParts()
    {
        string text = Convert.ToBase64String(_payload);
        int count = (text.Length + PartLength - 1) / PartLength;

        for (int i = 0; i < count; i++)
            yield return new QRCodePart
            {
                Index = i + 1,
                Count = count,
                Text = text.Substring(i * PartLength, Math.Min(PartLength, text.Length - i * PartLength))
            };
    }
}
