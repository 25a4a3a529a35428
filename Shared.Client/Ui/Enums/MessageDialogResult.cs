namespace Shared.Ui.Enums;

/// <summary>
/// The button the user pressed to close a message dialog.
/// </summary>
public enum MessageDialogResult
{
    Yes,
    No,
    Ok,
    Cancel
}
