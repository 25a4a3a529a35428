namespace Shared.Data.Entities;

public class DocumentProductionBatch : BaseDbEntity
{
    private Guid? _documentId;
    private Guid? _productionBatchId;
    private Document? _document;
    private ProductionBatch? _productionBatch;

    public Guid? DocumentId { get => _documentId; set => SetProperty(ref _documentId, value); }
    public Guid? ProductionBatchId { get => _productionBatchId; set => SetProperty(ref _productionBatchId, value); }
    public Document? Document { get => _document; set => SetProperty(ref _document, value); }
    public ProductionBatch? ProductionBatch { get => _productionBatch; set => SetProperty(ref _productionBatch, value); }
}
