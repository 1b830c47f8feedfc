using System.Diagnostics.CodeAnalysis;

namespace System.Threading.Tasks;

/// <summary>
/// A fairly volatile atomic operation.
/// </summary>
/// <typeparam name="TResult">The type of result.</typeparam>
public sealed class AtomicOperationAsync<TResult> : IDisposable where TResult : class
{
    private readonly Func<Task<TResult>> func;
    private readonly ReaderWriterLockSlim slimLock = new();
    [AllowNull]
    private TResult result;

    /// <summary>
    /// The result of the operation.
    /// </summary>
    /// <param name="func">The result to obtain within the atomic operation.</param>
    public AtomicOperationAsync(Func<Task<TResult>> func)
    {
        this.func = func;
        this.result = default;
    }

    /// <inheritdoc/>
    public void Dispose() => slimLock.Dispose();

    /// <summary>
    /// Gets the atomic value asynchronously.
    /// </summary>
    /// <returns>A <see cref="Task{TResult}"/> value.</returns>
    public async Task<TResult> GetValueAsync()
    {
        // ReaderWriterLockSlim has thread affinity; after the await below, the write lock may be
        // released from a different thread, which throws SynchronizationLockException.
        slimLock.EnterUpgradeableReadLock();
        try
        {
            if (result is null)
            {
                slimLock.EnterWriteLock();
                try
                {
                    if (result is null)
                    {
                        // The factory is awaited while both locks are held, so all other callers
                        // block until it finishes.
                        result = await func().ConfigureAwait(false);
                        return result!;
                    }
                }
                finally
                {
                    slimLock.SafeExitWriteLock();
                }
            }
        }
        finally
        {
            slimLock.SafeExitUpgradeableReadLock();
        }

        return result!;
    }
}
