using System.Threading.Tasks;

namespace System.Threading.Tasks;

/// <summary>
/// Wait Handle Extenions.
/// </summary>
public static class WaitHandleExtensions
{

    /// <summary>
    /// Converts the target as a task asynchronously.
    /// </summary>
    /// <remarks>No timeout.</remarks>
    /// <param name="handle">The <see cref="WaitHandle"/> value.</param>
    /// <returns>A <see cref="Task"/> value.</returns>
    public static Task AsTaskAsync(this WaitHandle handle) => AsTaskAsync(handle, Timeout.InfiniteTimeSpan);

    /// <summary>
    /// Converts the target as a task asynchronously.
    /// </summary>
    /// <param name="handle">The <see cref="WaitHandle"/> value.</param>
    /// <param name="timeout">The timeout. If timeout has expired, the <see cref="Task"/> value is canceled.</param>
    /// <returns>A <see cref="Task"/> value.</returns>
    public static Task AsTaskAsync(this WaitHandle handle, TimeSpan timeout)
    {
        TaskCompletionSource<object> taskCompletionSource = new();
        // executeOnlyOnce true means the callback fires once, for either signal or timeout.
        RegisteredWaitHandle registration = ThreadPool.RegisterWaitForSingleObject(handle, OnWaitCompleted, taskCompletionSource, timeout, true);
        // The registration is unregistered after the task ends, whether by signal or timeout, so
        // the thread pool wait is released.
        _ = taskCompletionSource.Task.ContinueWith((_, state) => ((RegisteredWaitHandle)state!).Unregister(null), registration, TaskScheduler.Default);
        return taskCompletionSource.Task;
    }

    internal static void OnWaitCompleted(object? state, bool timedOut)
    {
        TaskCompletionSource<object> taskCompletionSource = (TaskCompletionSource<object>)state!;
        if (timedOut)
        {
            // A timeout cancels the task rather than failing it, so awaiting throws
            // TaskCanceledException.
            _ = taskCompletionSource.TrySetCanceled();
            return;
        }

        _ = taskCompletionSource.TrySetResult(null!);
    }
}
