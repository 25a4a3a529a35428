/*
 * Declares one awaitable EnsureInitializedAsync method for types that initialize asynchronously.
 */
namespace Shared.Client.ViewModels;

public interface IAsyncInitializable
{
    Task EnsureInitializedAsync();
}
