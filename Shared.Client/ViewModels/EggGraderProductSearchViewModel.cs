/*
 * View model for a dialog that lists egg grader products page by page and hands the chosen product
 * back to its owner. Each load fetches every product with its picture from the product service and
 * cuts the current page from that list in memory. The paging commands first move CurrentPage and
 * then reload. The dialog is closed through the RequestClose callback.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Data.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.ViewModels
{
    public partial class EggGraderProductSearchViewModel : ObservableObject
    {
        private readonly IEggGraderProductService _eggGraderProductService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Passed to each GetAllAsync call so that every product arrives with its Picture loaded.
        /// </summary>
        private readonly string[] _includes = new string[] { nameof(EggGraderProduct.Picture) };

        public ObservableCollection<EggGraderProduct> Items { get; } = new ObservableCollection<EggGraderProduct>();

        /// <summary>
        /// One-based page index: LoadDataAsync skips (CurrentPage - 1) * PageSize items.
        /// </summary>
        [ObservableProperty]
        private int currentPage = 1;

        /// <summary>
        /// Recomputed on every load and never below 1, even when the list is empty.
        /// </summary>
        [ObservableProperty]
        private int totalPages = 1;

        [ObservableProperty]
        private int pageSize = 20;

        [ObservableProperty]
        private string searchQuery = "";

        [ObservableProperty]
        private EggGraderProduct? selectedItem;

        /// <summary>
        /// The owner must set this callback. It receives true and the chosen product on confirm or
        /// double-click, and false and null on cancel.
        /// </summary>
        public Action<bool, EggGraderProduct?>? RequestClose;

        public EggGraderProductSearchViewModel()
        {
            _eggGraderProductService = ServiceLocator.GetRequiredService<IEggGraderProductService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        }

        [RelayCommand]
        private async Task Confirm()
        {
            // With no row selected, nothing is raised, so the dialog stays open.
            if (SelectedItem != null) RequestClose?.Invoke(true, SelectedItem);
            await Task.CompletedTask;
        }

        [RelayCommand]
        private async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        private async Task SearchAsync()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        private async Task GoFirstAsync()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        private async Task GoLastAsync()
        {
            // Uses the page count from the previous load, so it only lands on the true last page
            // if the list has not grown since then.
            CurrentPage = TotalPages;
            await LoadDataAsync();
        }

        [RelayCommand]
        private async Task GoPreviousAsync()
        {
            // At the first page the index stays put, but the list is still reloaded.
            if (CurrentPage > 1) CurrentPage--;
            await LoadDataAsync();
        }

        [RelayCommand]
        private async Task GoNextAsync()
        {
            if (CurrentPage < TotalPages) CurrentPage++;
            await LoadDataAsync();
        }

        [RelayCommand]
        private async Task GoPageAsync(object? page)
        {
            CurrentPage = (int) page!;
            await LoadDataAsync();
        }

        [RelayCommand]
        private async Task RefreshAsync()
        {
            await RefreshItemsAsync();
        }

        [RelayCommand]
        private async Task GridDoubleClickAsync(EggGraderProduct? item)
        {
            if (item != null)
            {
                RequestClose?.Invoke(true, item);
            }
            await Task.CompletedTask;
        }

        private async Task LoadDataAsync()
        {
            var items = await _eggGraderProductService.GetAllAsync(_includes, false);
            // The hub has no paged call for these products, so the page is cut from the full list.
            TotalPages = Math.Max(1, (items.Count + PageSize - 1) / PageSize);
            
            Items.Clear();
            // With 45 products and PageSize 20 there are (45 + 19) / 20 = 3 pages, so page 3 skips
            // 40 and shows the last 5.
            foreach (var item in items.Skip((CurrentPage - 1) * PageSize).Take(PageSize))
            {
                Items.Add(item);
            }
        }

        private async Task RefreshItemsAsync()
        {
            // Only the refresh path moves the load onto the UI thread before Items is changed.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                await LoadDataAsync();
            });
        }
    }
}
