/*
 * Backs a dialog for picking lines from EC-type documents of one customer and series. The
 * constructor resolves its services and starts loading the customer and series lists and the EC
 * document type. Choosing a customer and series refills Documents, and choosing a document refills
 * DocumentLines, leaving out lines already recorded for that document in the pre-selection map.
 * Confirm trims the chosen document to its checked lines and returns it through RequestClose;
 * Cancel raises RequestClose with false and null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Constants;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System.Collections.ObjectModel;

namespace Shared.Client.ViewModels
{
    public partial class DocumentECSearchDialogViewModel : ObservableObject
    {
        private readonly IDocumentService _documentService;
        private readonly IDocumentLineService _documentLineService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly ICustomerService _customerService;
        private readonly ISeriesService _seriesService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly Guid _seriesId;
        private readonly Guid _customerId;
        /// <summary>
        /// Set once in LoadDataAsync before any document query; RefreshDocuments dereferences it
        /// with the null-forgiving operator, so it must be loaded first.
        /// </summary>
        private DocumentType? _ecDocumentType;

        /// <summary>
        /// The bool is true only from Confirm, together with the trimmed document; Cancel passes
        /// false and null.
        /// </summary>
        public event Action<bool, Document?>? RequestClose;

        public ObservableCollection<Document> Documents { get; }
        public ObservableCollection<Customer> Customers { get; }
        public ObservableCollection<Series> Series { get; }
        public ObservableCollection<SelectableItem<DocumentLine>> DocumentLines { get; }

        public DocumentECSearchDialogViewModel(Guid seriesId, Guid customerId, Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentLineService = ServiceLocator.GetRequiredService<IDocumentLineService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _seriesId = seriesId;
            _customerId = customerId;
            _preSelectedIds = preSelectedIds;

            Documents = [];
            Customers = [];
            Series = [];
            DocumentLines = [];
            DocumentLines.CollectionChanged += OnDocumentLinesChanged;

            // Loading starts with the dialog and is not awaited; the lists fill when it completes.
            _ = LoadDataAsync();
        }

        /// <summary>
        /// Items added get a PropertyChanged handler so checkbox changes reach ConfirmCommand, and
        /// items reported as removed lose it; every change to the collection also re-raises the
        /// command's can-execute notification.
        /// </summary>
        private void OnDocumentLinesChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (SelectableItem<DocumentLine> selectableItem in e.OldItems)
                {
                    selectableItem.PropertyChanged -= OnDocumentLinePropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (SelectableItem<DocumentLine> selectableItem in e.NewItems)
                {
                    selectableItem.PropertyChanged += OnDocumentLinePropertyChanged;
                }
            }
            ConfirmCommand.NotifyCanExecuteChanged();
        }

        private void OnDocumentLinePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Checking or unchecking a line changes whether Confirm has anything to take.
            if (e.PropertyName == nameof(SelectableItem<DocumentLine>.IsSelected))
                ConfirmCommand.NotifyCanExecuteChanged();
        }

        [ObservableProperty]
        private string searchQuery;

        [ObservableProperty]
        private Customer? selectedCustomer;

        [ObservableProperty]
        private Series? selectedSeries;

        [ObservableProperty]
        private Document? selectedDocument;

        [ObservableProperty]
        private DocumentLine? selectedDocumentLine;

        /// <summary>
        /// Keyed by document id, each value lists the ids of that document's lines that were
        /// already taken before the dialog opened.
        /// </summary>
        private readonly Dictionary<Guid, List<Guid>> _preSelectedIds;

        [RelayCommand]
        private async Task ToggleSelectAll()
        {
            // If every line is checked, all are unchecked; otherwise all are checked. With an
            // empty list All returns true and the loop has nothing to change.
            bool areAllSelected = DocumentLines.All(line => line.IsSelected);

            foreach (var line in DocumentLines)
            {
                line.IsSelected = !areAllSelected;
            }

            await Task.CompletedTask;
        }

        private async Task LoadDataAsync()
        {
            // Obter o tipo de documento EC (Encomenda de Cliente)
            var documentTypes = await _documentTypeService.GetAllAsync();
            // First needs an entry whose Code matches the EC constant; with none it throws and the
            // rest of loading does not run.
            _ecDocumentType = documentTypes.First(dt => dt.Code == DocumentTypeCodeConstant.EC);

            // Fills Customers and Series so the ids passed to the constructor can be matched
            // below.
            await RefreshDataAsync();

            // Selecionar Cliente e Série do documento ativo
            SelectedCustomer = Customers.FirstOrDefault(c => c.Id == _customerId);
            SelectedSeries = Series.FirstOrDefault(s => s.Id == _seriesId);

            // Carregar documentos da série/cliente ativos
            await RefreshDocuments();
        }

        [RelayCommand]
        private async Task CancelAsync()
        {
            // Fechar dialog com resultado false
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        private async Task ConfirmAsync()
        {
            // Nothing happens unless a document is chosen and at least one line is checked, so the
            // dialog stays open.
            if (SelectedDocument != null && DocumentLines.Any(l => l.IsSelected))
            {
                // Capture selected line IDs from the search dialog
                var selectedLineIds = DocumentLines
                    .Where(l => l.IsSelected)
                    .Select(l => (Guid?)l.Item.Id)
                    .ToList();

                // Filter document lines to only include selected ones
                SelectedDocument.DocumentLines = SelectedDocument.DocumentLines
                    .Where(dl => selectedLineIds.Contains(dl.Id))
                    .ToList();

                // Close dialog with result and selected document
                RequestClose?.Invoke(true, SelectedDocument);
            }
            await Task.CompletedTask;
        }

        private async Task RefreshDataAsync()
        {
            await RefreshCustomers();
            await RefreshSeries();
        }

        private async Task RefreshCustomers()
        {
            var customers = await _customerService.GetAllAsync();
            // The id is kept because clearing the list drops the current selection, and setting it
            // to null also starts a document refresh that empties Documents.
            var selectedCustomerId = SelectedCustomer?.Id;
            SelectedCustomer = null;
            Customers.Clear();
            foreach (var customer in customers)
            {
                Customers.Add(customer);
            }

            // Restore selection if it still exists in the list
            if (selectedCustomerId.HasValue)
            {
                SelectedCustomer = Customers.FirstOrDefault(c => c.Id == selectedCustomerId.Value);
            }
        }

        /// <summary>
        /// The refresh is started without awaiting, so Documents fills after the setter returns.
        /// </summary>
        partial void OnSelectedCustomerChanged(Customer? value)
        {
            _ = RefreshDocuments();
        }

        partial void OnSelectedSeriesChanged(Series? value)
        {
            _ = RefreshDocuments();
        }

        partial void OnSelectedDocumentChanged(Document? value)
        {
            _ = RefreshDocumentLines();
        }

        /// <summary>
        /// Example: a document with lines L1, L2 and L3 whose entry in _preSelectedIds is [L2]
        /// shows L1 and L3; each is wrapped with true passed to the SelectableItem constructor.
        /// </summary>
        private async Task RefreshDocumentLines()
        {
            DocumentLines.Clear();
            if (SelectedDocument?.DocumentLines != null)
            {
                // A document with no entry in the map gets an empty list, so all its lines are
                // shown.
                var preSelectedIds = _preSelectedIds.GetValueOrDefault(SelectedDocument.Id!.Value) ?? new List<Guid>();
                foreach (var line in SelectedDocument.DocumentLines)
                {
                    if (!preSelectedIds.Contains(line.Id!.Value))
                        DocumentLines.Add(new(line, true));
                }
            }
            await Task.CompletedTask;
        }

        private async Task RefreshDocuments()
        {
            // Both filters are required; without either, no documents are listed.
            if (SelectedSeries == null || SelectedCustomer == null)
            {
                Documents.Clear();
                return;
            }

            // Lines and their products are requested with each document, since line selection
            // reads DocumentLines from the returned objects.
            string[] includes = ["DocumentLines", "DocumentLines.Product"];

            var filter = new DocumentFilter
            {
                DocumentTypeId = _ecDocumentType!.Id!.Value,
                SeriesId = SelectedSeries!.Id,
                CustomerId = SelectedCustomer!.Id
            };

            // The null first argument and the filter narrow the query to EC documents of the
            // chosen series and customer.
            var documents = await _documentService.GetAllAsync(null, filter, includes);
            Documents.Clear();
            // The test compares counts only. Example: a document with 3 lines and 3 recorded ids
            // is dropped, one with 2 recorded ids is kept, and one with no lines is always
            // dropped.
            foreach (var document in documents)
            {
                // Filter out documents with no lines or where all required lines are already selected
                if (document.DocumentLines?.Count > 0 &&
                    (!_preSelectedIds.TryGetValue(document.Id!.Value, out var ids) || ids.Count < document.DocumentLines.Count))
                    Documents.Add(document);
            }
        }

        private async Task RefreshSeries()
        {
            // An empty array is passed as the only argument.
            var series = await _seriesService.GetAllAsync([]);
            var selectedSeriesId = SelectedSeries?.Id;
            // As with customers, the id is kept, the selection is cleared before the list is
            // replaced, and it is restored only if a series with the same id comes back.
            SelectedSeries = null;
            Series.Clear();
            foreach (var item in series)
            {
                Series.Add(item);
            }

            // Restore selection if it still exists in the list
            if (selectedSeriesId.HasValue)
            {
                SelectedSeries = Series.FirstOrDefault(s => s.Id == selectedSeriesId.Value);
            }
        }
    }
}
