/*
 * Links a document type, held as a navigation object, to a status held only by id. It has two
 * flags, AllowCancel and AllowEdit, which are plain bools and so false until set.
 */
namespace Shared.Data.Entities;

public class DocumentTypeDocumentStatusMapping : BaseDbEntity
{
    private Guid? _documentStatusId;
    private bool _allowCancel;
    private bool _allowEdit;
    private DocumentType? _documentType;

    public Guid? DocumentStatusId { get => _documentStatusId; set => SetProperty(ref _documentStatusId, value); }
    public bool AllowCancel { get => _allowCancel; set => SetProperty(ref _allowCancel, value); }
    public bool AllowEdit { get => _allowEdit; set => SetProperty(ref _allowEdit, value); }
    public DocumentType? DocumentType { get => _documentType; set => SetProperty(ref _documentType, value); }
}
