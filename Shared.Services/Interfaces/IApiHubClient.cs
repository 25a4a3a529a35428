/*
 * Hub client contract that adds two terminal print calls, one for a document and one for its
 * pallet labels.
 */
namespace Shared.Interfaces
{
    public interface IApiHubClient : IApiHubClientAutoGen
    {
        Task Terminal_PrintDocumentAsync(Guid documentId, string reportId, string printer, int numCopies, bool printQR);
        Task Terminal_PrintPalletLabelsAsync(Guid documentId, string reportId, string printer, int numCopies, List<string> handlingUnitIdentifiers, bool printQR);
    }
}
