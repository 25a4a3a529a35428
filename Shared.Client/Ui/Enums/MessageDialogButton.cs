namespace Shared.Ui.Enums;

/// <summary>
/// The buttons a message dialog offers.
/// </summary>
public enum MessageDialogButton
{
    OK
}
