/*
 * Shows the documents of the EC document type that have at least one line, so the user can pick
 * one. LoadDataAsync must be called before the list fills. It looks up the EC type by code, then
 * queries documents of that type with their lines and products included, and rebuilds Documents.
 * Confirm raises RequestClose with the selection only when a document is selected, while Cancel
 * raises it with false and null. The services are resolved from the service locator at
 * construction.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Constants;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.ViewModels;



public partial class DocumentECFulfillmentViewModel : ObservableObject
{
    public event Action<bool, Document?>? RequestClose;

    private readonly IDocumentService _documentService;
    private readonly IDocumentLineService _documentLineService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly ICustomerService _customerService;
    private readonly ISeriesService _seriesService;
    private readonly IEntityEventStore _entityEventStore;
    /// <summary>
    /// Set by RefreshDataAsync. RefreshDocuments reads its Id, so it must run after this is
    /// assigned.
    /// </summary>
    private DocumentType _ecDocumentType;
    /// <summary>
    /// Cleared and refilled in place rather than replaced, so bound views keep the same collection
    /// instance.
    /// </summary>
    public ObservableCollection<Document> Documents { get; } = [];

    [ObservableProperty]
    private Document? selectedDocument;

    public DocumentECFulfillmentViewModel()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentLineService = ServiceLocator.GetRequiredService<IDocumentLineService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
    }

    public async Task LoadDataAsync()
    {
        await RefreshDataAsync();
    }

    [RelayCommand]
    private async Task Cancel()
    {
        RequestClose?.Invoke(false, null);
        await Task.CompletedTask;
    }

    [RelayCommand]
    private async Task Confirm()
    {
        // With nothing selected, Confirm does nothing and the dialog stays open.
        if (SelectedDocument != null) RequestClose?.Invoke(true, SelectedDocument);
        await Task.CompletedTask;
    }
    
    private async Task RefreshDataAsync()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // First throws if no document type has the EC code, so loading fails before any document
        // query runs.
        _ecDocumentType = documentTypes.First(x => x.Code == DocumentTypeCodeConstant.EC);

        await RefreshDocuments();
    }
    
    private async Task RefreshDocuments()
    {
        // These navigation paths load each document's lines and their products. The line check
        // below needs DocumentLines populated to see them.
        var includes = new string[]
        {
            "DocumentLines", "DocumentLines.Product"
        };

        var documentFilter = new DocumentFilter
        {
            DocumentTypeId = _ecDocumentType.Id
        };
        
        var documents = await _documentService.GetAllAsync(filter: documentFilter, includes: includes);

        // Clearing first keeps repeated refreshes from adding the same documents twice.
        Documents.Clear();
        
        foreach (var document in documents)
        {
            // Se o documento não tiver linhas, então não é necessário
            if (document.DocumentLines is null || document.DocumentLines.Count == 0)
            {
                continue;
            }
            
            Documents.Add(document);
        }
    }
}
