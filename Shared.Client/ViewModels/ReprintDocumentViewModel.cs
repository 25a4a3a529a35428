/*
 * Backs a dialog for reprinting documents. The user picks a warehouse and a date, the documents of
 * one document type sent to that warehouse on that date are listed, and the chosen document is
 * sent to the printing service. Services come from the service locator at construction. Changing
 * the warehouse or the date reloads the Documents collection without awaiting it, and closing is
 * signalled to the view through RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Shared.Client.ViewModels
{
    public partial class ReprintDocumentViewModel : ObservableObject
    {
        private readonly IDocumentService _documentService;
        private readonly ILocationService _locationService;
        private readonly DocumentPrintingService _documentPrintingService;
        /// <summary>
        /// Set once in the constructor: the document type filters the refresh, and the printer and
        /// report file are passed to every print.
        /// </summary>
        private readonly DocumentType _documentType;
        private readonly string _printer;
        private readonly string _reportFile;
        [ObservableProperty]
        private List<Location> warehouses;
        [ObservableProperty]
        private Location selectedWarehouse;
        [ObservableProperty]
        private DateTime selectedDate;
        [ObservableProperty]
        private ObservableCollection<Document> documents;
        [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
        [ObservableProperty]
        private Document selectedDocument;

        public event Action<bool>? RequestClose;

        public ReprintDocumentViewModel(DocumentType documentType, string printer, string reportFile)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
            _documentType = documentType;
            _printer = printer;
            _reportFile = reportFile;
            documents = new ObservableCollection<Document>();
            // Assigning the field rather than the property skips OnSelectedDateChanged, so
            // construction starts no refresh before a warehouse is chosen.
            selectedDate = DateTime.Today;
            // The warehouses load with the dialog and are not awaited; the list fills when they come.
            _ = LoadWarehouses();
        }

        private async Task LoadWarehouses() =>
            Warehouses = await _locationService.GetAllAsync(new LocationFilter { TypeId = LocationType.WarehouseId });

        // The list follows the chosen warehouse and date; a refresh that fails (no warehouse yet)
        // leaves it empty.
        partial void OnSelectedWarehouseChanged(Location value) => _ = RefreshDocuments();

        partial void OnSelectedDateChanged(DateTime value) => _ = RefreshDocuments();

        [RelayCommand]
        private void Close()
        {
            // Passes false to subscribers; nothing happens if none are attached.
            RequestClose?.Invoke(false);
        }

        [RelayCommand]
        private async Task Print()
        {
            if (SelectedDocument is null)
            {
                return;
            }

            // Id!.Value throws if the selected document has no id.
            await _documentPrintingService.PrintDocument(SelectedDocument.Id!.Value, _reportFile, false, _printer, 1);
        }

        private async Task RefreshDocuments()
        {
            // The collection is emptied in place rather than replaced, so the view's binding keeps
            // the same instance and sees each removal and addition.
            Documents.Clear();
            DocumentFilter filter = new()
            {
                DocumentTypeId = _documentType.Id!.Value,
                DestinationLocationId = SelectedWarehouse.Id!.Value,
                Date = SelectedDate,
            };
            // This local shadows the field; Documents (the property) is still the bound collection
            // being filled.
            var documents = await _documentService.GetAllAsync(filter: filter);
            foreach (Document document in documents)
            {
                Documents.Add(document);
            }
        }
    }
}
