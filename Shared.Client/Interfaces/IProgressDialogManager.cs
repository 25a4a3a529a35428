/*
 * Show takes an operation that receives an int progress reporter and a cancellation token, and
 * returns its T result directly, not a Task.
 */
using System.Threading;

namespace Shared.Client.Interfaces;

public interface IProgressDialogManager<T>
{
    T Show(Func<IProgress<int>, CancellationToken, Task<T>> operation);
}
