using Shared.Ui.Enums;

namespace Shared.Ui.Interfaces;

/// <summary>
/// Supplied by the app, which owns the dialog windows.
/// </summary>
public interface IMessageDialogService
{
    MessageDialogResult Show(string message, string title, MessageDialogButton button, MessageDialogIcon icon);
}
