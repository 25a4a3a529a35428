/*
 * Declares a dialog with a nullable-bool ShowDialog and a settable Document Result.
 */
using Shared.Data.Entities;

namespace Shared.Client.Interfaces;

public interface ISearchOpenShippingsDialog
{
    Document Result { get; set; }

    bool? ShowDialog();
}
