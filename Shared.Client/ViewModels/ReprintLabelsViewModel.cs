/*
 * Drives a dialog for reprinting pallet labels. It loads warehouse locations at start, and
 * whenever the chosen warehouse or date changes it refetches documents of one fixed document type
 * bound for that warehouse on that date. It then flattens each document's handling units into
 * document/unit pairs for the list. Print sends the selected pair's document id to the printing
 * service, along with the printer and report file fixed at construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Client.Services;
using Shared.Common.Models;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.ViewModels
{
    public partial class ReprintLabelsViewModel : ObservableObject
    {
        private readonly IDocumentService _documentService;
        private readonly ILocationService _locationService;
        private readonly DocumentPrintingService _documentPrintingService;
        private readonly DocumentType _documentType;
        private readonly string _printer;
        private readonly string _reportFile;

        /// <summary>
        /// Close raises this with false; no code here raises it with true.
        /// </summary>
        public event Action<bool> RequestClose;

        [ObservableProperty]
        private List<Location> warehouses;

        [ObservableProperty]
        private Location selectedWarehouse;

        [ObservableProperty]
        private DateTime selectedDate;

        [ObservableProperty]
        private ObservableCollection<KeyValuePair<DocumentModel, HandlingUnit>> handlingUnits;

        /// <summary>
        /// Changing the selection re-evaluates PrintCommand, so the print action turns on only when
        /// CanPrint passes.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
        private KeyValuePair<DocumentModel, HandlingUnit>? selectedHandlingUnit;

        public ReprintLabelsViewModel(DocumentType documentType, string printer, string reportFile)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
            _documentType = documentType;
            _printer = printer;
            _reportFile = reportFile;
            // These fields are set directly rather than through the generated properties, so no
            // change handler runs and no refresh starts until a warehouse is chosen.
            handlingUnits = new ObservableCollection<KeyValuePair<DocumentModel, HandlingUnit>>();
            selectedDate = DateTime.Today;
            // The warehouses load with the dialog and are not awaited; the list fills when they come.
            _ = LoadWarehouses();
        }

        private async Task LoadWarehouses() =>
            Warehouses = await _locationService.GetAllAsync(new LocationFilter { TypeId = LocationType.WarehouseId });

        // The list follows the chosen warehouse and date; a refresh that fails (no warehouse yet)
        // leaves it empty.
        partial void OnSelectedWarehouseChanged(Location value) => _ = RefreshHandlingUnits();

        partial void OnSelectedDateChanged(DateTime value) => _ = RefreshHandlingUnits();

        private async Task RefreshHandlingUnits()
        {
            // The list is cleared before the query, so rows from the previous warehouse or date
            // never linger while the new fetch runs.
            HandlingUnits.Clear();

            // These are the related data loaded with each document, down to each allocation's
            // destination handling unit, product, lot and unit of measure, so DocumentModel gets
            // the allocation data along with the document.
            string[] expands =
            {
                nameof(Document.DocumentType),
                nameof(Document.OriginLocation),
                nameof(Document.DestinationLocation),
                nameof(Document.Driver),
                nameof(Document.Vehicle),
                nameof(Document.DocumentLines),
                $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}",
                $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.UOM)}",
                $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}",
                $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
                $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Product)}",
                $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Lot)}",
                $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.UOM)}",
            };

            var hus = new List<KeyValuePair<DocumentModel, HandlingUnit>>();
            // The filter keeps only this dialog's document type, sent to the selected warehouse,
            // on the selected date; the .Value reads throw when an Id is unset.
            var documents = await _documentService.GetAllAsync(null, new DocumentFilter()
            {
                DocumentTypeId = _documentType.Id.Value,
                DestinationLocationId = SelectedWarehouse.Id.Value,
                Date = SelectedDate
            }, expands);
            foreach (var doc in documents)
            {
                var documentModel = new DocumentModel(doc);
                // A document with several units yields several pairs that share one DocumentModel,
                // so units A1 and A2 on one document give two rows.
                foreach (var hu in documentModel.HandlingUnits)
                    hus.Add(new KeyValuePair<DocumentModel, HandlingUnit>(documentModel, hu));
            }
            // Units are sorted by code, descending, across all documents, so codes P003, P010 and
            // P002 list as P010, P003, P002.
            hus = hus.OrderByDescending(x => x.Value.Code).ToList();
            foreach (var hu in hus)
            {
                HandlingUnits.Add(hu);
            }
        }

        [RelayCommand]
        private void Close()
        {
            RequestClose?.Invoke(false);
        }

        [RelayCommand(CanExecute = nameof(CanPrint))]
        private async Task Print()
        {
            if (SelectedHandlingUnit == null)
                return;

            // Only the document half of the pair is used, so the label print is driven by the
            // document id, not by the selected unit.
            var documentModel = SelectedHandlingUnit.Value.Key;

            await _documentPrintingService.PrintPalletLabel(documentModel.Id.Value, _reportFile, _printer, 1);
        }

        /// <summary>
        /// Both printer and report file must be non-blank, so a dialog built without either can
        /// never print.
        /// </summary>
        private bool CanPrint() => SelectedHandlingUnit != null && !string.IsNullOrWhiteSpace(_printer) && !string.IsNullOrWhiteSpace(_reportFile);
    }
}
