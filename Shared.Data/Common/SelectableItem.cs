using System.ComponentModel;

namespace Shared.Common;

/// <summary>
/// Wraps an item with a check state that a list can bind to; a change of IsSelected is announced.
/// </summary>
public class SelectableItem<T>(T item, bool isSelected = false) : INotifyPropertyChanged
{
    private bool _isSelected = isSelected;

    public event PropertyChangedEventHandler? PropertyChanged;

    public T Item { get; } = item;

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (_isSelected == value)
                return;
            _isSelected = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
        }
    }
}
