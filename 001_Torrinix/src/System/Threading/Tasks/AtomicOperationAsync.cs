using System.Diagnostics.CodeAnalysis;

namespace System.Threading.Tasks;

/// <summary>
/// A fairly volatile atomic operation.
/// </summary>
/// <typeparam name="TResult">The type of result.</typeparam>
public sealed class AtomicOperationAsync<TResult> : IDisposable where TResult : class
{
    private readonly Func<Task<TResult>> func;
    private readonly SemaphoreSlim slimLock = new(1, 1);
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
        await slimLock.WaitAsync().ConfigureAwait(false);
        try
        {
            if (result is null)
            {
                // The factory is awaited while the lock is held, so all other callers wait until it finishes.
                result = await func().ConfigureAwait(false);
            }
        }
        finally
        {
            slimLock.Release();
        }

        return result!;
    }
}
