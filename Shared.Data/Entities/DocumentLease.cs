/*
 * Pairs an optional document id with an optional terminal id and a non-nullable expiry time.
 * Neither id has a navigation object.
 */
namespace Shared.Data.Entities;

public class DocumentLease : BaseDbEntity
{
    private Guid? _documentId;
    private Guid? _terminalId;
    private DateTime _expiresAt;

    public Guid? DocumentId { get => _documentId; set => SetProperty(ref _documentId, value); }
    public Guid? TerminalId { get => _terminalId; set => SetProperty(ref _terminalId, value); }
    public DateTime ExpiresAt { get => _expiresAt; set => SetProperty(ref _expiresAt, value); }
}
