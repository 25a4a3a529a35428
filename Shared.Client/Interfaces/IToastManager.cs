/*
 * Declares plain and error notification calls, each with optional title and area.
 */
namespace Shared.Client.Interfaces;

public interface IToastManager
{
    void Show(string message, string title = "", string area = "");

    void ShowError(string message, string title = "", string area = "");
}
