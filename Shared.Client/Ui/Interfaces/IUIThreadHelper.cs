namespace Shared.Ui.Interfaces;

/// <summary>
/// Supplied by the app: runs work on its UI thread, where bound collections may change.
/// </summary>
public interface IUIThreadHelper
{
    Task RunOnUIThreadAsync(Func<Task> action);
}
