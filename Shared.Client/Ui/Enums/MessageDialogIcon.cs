/*
 * The icon a message dialog shows; Error is the only value.
 */
namespace Shared.Ui.Enums;

public enum MessageDialogIcon
{
    Error
}
