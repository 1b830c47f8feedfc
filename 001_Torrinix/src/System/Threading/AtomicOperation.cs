namespace System.Threading;

/// <summary>
/// A fairly volatile atomic operation.
/// </summary>
/// <typeparam name="TResult">The type of result.</typeparam>
public sealed class AtomicOperation<TResult> : IDisposable where TResult : class
{
    /// <summary>
    /// Factory runs once under the write lock; a null result is not cached and reruns the factory
    /// on the next read.
    /// </summary>
    private readonly Func<TResult> func;
    private readonly ReaderWriterLockSlim slimLock = new();
    private bool disposed;
    private TResult result = null!;

    /// <summary>
    /// Creates a new atomic operation.
    /// </summary>
    /// <param name="func">The result to obtain within the atomic operation.</param>
    public AtomicOperation(Func<TResult> func) => this.func = func;

    /// <summary>
    /// Gets the atomic value.
    /// </summary>
    public TResult Value
    {
        get
        {
            ThrowIfDisposed();
            // The cached value is read and set through the ref, so the double-checked create
            // happens only while the lock is held.
            return slimLock.Execute(ref result, func);
        }
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        // Dispose is not synchronized with Value, so disposing while another thread reads can
        // throw from the lock.
        slimLock.Dispose();
        disposed = true;
    }

    private void ThrowIfDisposed()
    {
        if (disposed)
        {
            throw new ObjectDisposedException(GetType().FullName);
        }
    }
}
