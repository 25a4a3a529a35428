/*
 * Declares a dialog whose nullable ShowDialog outcome comes with a read-only Document Result.
 */
using Shared.Data.Entities;

namespace Shared.Client.Interfaces;

public interface IDocumentECSearchDialog
{
    Document Result { get; }

    bool? ShowDialog();
}
