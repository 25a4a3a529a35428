using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Client.ViewModels;

public abstract partial class ViewModelBase : ObservableObject, IAsyncInitializable
{
    private bool _isInitializing;
    private bool _isInitialized;
    
    public bool IsInitialized { get => _isInitialized; private set => _isInitialized = value; }
    
    [ObservableProperty] private bool isBusy;
    
    async Task IAsyncInitializable.EnsureInitializedAsync()
    {
        // A second call that arrives during or after the first returns at once, so the derived
        // InitializeAsync runs at most once unless it throws.
        if (_isInitializing) return;
        _isInitializing = true;
        
        try
        {
            await InitializeAsync();
        }
        catch
        {
            // A failed initialization can be tried again by a later call.
            _isInitializing = false;
            throw;
        }
        
        IsInitialized = true;
        IsBusy = false;
    }
    
    protected abstract Task InitializeAsync();
}
