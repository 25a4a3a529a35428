using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Shared.Data.Entities;

/// <summary>
/// Root of every entity: raises PropertyChanged when SetProperty changes a field.
/// </summary>
public abstract class BaseEntity : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        return true;
    }
}
