/*
 * Declares a dialog contract with only a nullable-bool ShowDialog.
 */
namespace Shared.Client.Interfaces;

public interface IReprintDocumentDialog
{
    bool? ShowDialog();
}
