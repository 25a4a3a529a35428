using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Data.StaticDatas;
using Shared.Interfaces;

namespace Shared.Client.ViewModels;

public partial class SearchOpenShippingsDialogViewModel(
    ICustomerService customerService,
    IDocumentService documentService,
    IDocumentTypeService documentTypeService,
    ISeriesService seriesService)
    : ObservableObject
{
    private readonly ICustomerService _customerService = customerService;
    private readonly IDocumentService _documentService = documentService;
    private readonly IDocumentTypeService _documentTypeService = documentTypeService;
    private readonly ISeriesService _seriesService = seriesService;

    private List<DocumentType> _documentTypes = [];
    private DocumentType _exDocumentType = null!;
    private List<Series> _series = null!;

    private Guid? _initialCustomerId;
    private Guid? _initialSeriesId;

    [ObservableProperty] private ObservableCollection<KeyValuePair<Guid?, string>> seriesOptions = [];
    [ObservableProperty] private Guid? selectedSeriesId;

    [ObservableProperty] private ObservableCollection<Customer> customers = [];
    [ObservableProperty] private Customer? selectedCustomer;

    [ObservableProperty] private ObservableCollection<Document> documents = [];

    /// <summary>
    /// Changing the selection refreshes whether ConfirmCommand can execute.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private Document? selectedDocument;

    public event Action<bool, Document?>? RequestClose;

    /// <summary>
    /// Loads the document types before anything else, because RefreshDocuments filters on
    /// _exDocumentType and would fail if it ran first. The caller may give the customer and series
    /// to start with.
    /// </summary>
    public async Task InitializeAsync(Guid? initialCustomerId = null, Guid? initialSeriesId = null)
    {
        _initialCustomerId = initialCustomerId;
        _initialSeriesId = initialSeriesId;
        _documentTypes = await _documentTypeService.GetAllAsync();
        // Throws if no document type is named after DocumentTypes.ExitSimple, so the dialog cannot
        // open without that type.
        _exDocumentType = _documentTypes.First(x => x.Name == DocumentTypes.ExitSimple.ToString());
        
        // The three loads run at the same time, and each one fills its own collection.
        await Task.WhenAll(
            RefreshSeries(),
            RefreshCustomers(),
            RefreshDocuments()
        );
        
        // Initial selections are applied only after the lists are filled, so a customer id that is
        // not in the loaded list leaves SelectedCustomer null.
        if (_initialCustomerId is { } customerId)
            SelectedCustomer = Customers.FirstOrDefault(c => c.Id == customerId);

        // The series id is set as given, even when no option in SeriesOptions has that id.
        if (_initialSeriesId is not null)
            SelectedSeriesId = _initialSeriesId;
    }

    private async Task RefreshCustomers()
    {
        Customers.Clear();
        foreach (var customer in await _customerService.GetAllAsync())
            Customers.Add(customer);
    }

    // A change of customer or series narrows the list to it.
    partial void OnSelectedCustomerChanged(Customer? value) => _ = RefreshDocuments();

    partial void OnSelectedSeriesIdChanged(Guid? value) => _ = RefreshDocuments();

    private async Task RefreshDocuments()
    {
        // Only documents of the ExitSimple type are fetched, and a null Id on that type throws
        // here. The customer and series narrow the list only when chosen. The list is cleared only
        // once the documents are in, so each refresh replaces the rows of the one before; answers
        // can arrive out of order, so one for a choice since changed is dropped.
        var filter = new DocumentFilter { DocumentTypeId = _exDocumentType.Id!.Value, CustomerId = SelectedCustomer?.Id, SeriesId = SelectedSeriesId };
        var documents = await _documentService.GetAllAsync(null, filter);
        if (filter.CustomerId != SelectedCustomer?.Id || filter.SeriesId != SelectedSeriesId)
            return;
        Documents.Clear();
        foreach (var document in documents)
            Documents.Add(document);
    }
    
    private async Task RefreshSeries()
    {
        _series = await _seriesService.GetAllAsync([]);
        SeriesOptions.Clear();
        foreach (var series in _series)
            SeriesOptions.Add(new KeyValuePair<Guid?, string>(series.Id, series.Name));
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        RequestClose?.Invoke(true, SelectedDocument);
    }

    private bool CanConfirm() => SelectedDocument != null;

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
