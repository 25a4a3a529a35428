/*
 * Holds one document line in packed form, where the properties AddDocument fills are short keys
 * into the DocumentCollectionMPModel value tables and nullable keys mark optional fields. The Key
 * attributes fix each field's serialized position, so changing them alters how packed data
 * decodes.
 */
using MessagePack;

namespace Shared.QR.MessagePack.Models;

[MessagePackObject]
public class DocumentLineMPModel
{
    [Key(0)] public short Id { get; set; }
    [Key(1)] public short DocumentId { get; set; }
    [Key(2)] public short LineNumber { get; set; }
    [Key(3)] public short? OriginDocumentLineId { get; set; }
    [Key(4)] public short ProductId { get; set; }
    [Key(5)] public short Description { get; set; }
    [Key(6)] public short ProductReference { get; set; }
    [Key(7)] public short Quantity { get; set; }
    [Key(8)] public short UOMId { get; set; }
    [Key(9)] public short UOMName { get; set; }
    [Key(10)] public short UOMAbbreviation { get; set; }
    [Key(11)] public short? LotId { get; set; }
    [Key(12)] public short? HandlingUnitId { get; set; }
    /// <summary>
    /// Key 13 is unused, so the numbering skips from 12 to 14.
    /// </summary>
    [Key(14)] public short? LayDate { get; set; }
    [Key(15)] public short? ProductionDate { get; set; }
    [Key(16)] public short? ExpirationDays { get; set; }
    [Key(17)] public short? BestBeforeDate { get; set; }
}
