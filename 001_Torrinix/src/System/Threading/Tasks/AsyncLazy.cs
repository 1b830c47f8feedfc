using System.Runtime.CompilerServices;

namespace System.Threading.Tasks;

/// <summary>
/// Provides support for asynchronous lazy initialization.
/// </summary>
/// <typeparam name="T">The type of object that is being asynchronously initialized.</typeparam>
public sealed class AsyncLazy<T>
{
    private readonly Lazy<Task<T>> instance;

    /// <summary>
    /// Creates a new AsyncLazy type.
    /// </summary>
    /// <param name="factory">The delegate that is invoked to produce the lazily initialized value when it is needed.</param>
    public AsyncLazy(Func<T> factory) => instance = new Lazy<Task<T>>(() => Task.Run(factory));

    /// <summary>
    /// Creates a new AsyncLazy type.
    /// </summary>
    /// <param name="factory">The asynchronous delegate that is invoked on a background thread to produce the value when it is needed.</param>
    public AsyncLazy(Func<Task<T>> factory) => instance = new Lazy<Task<T>>(() => Task.Run(factory));

    /// <summary>
    /// Gets a value indicating whether the current instance has been initialized.
    /// </summary>
    public bool IsValueCreated => instance.IsValueCreated;

    /// <summary>
    /// Returns an awaiter for the underlying task.  Note that if <see cref="IsValueCreated"/> is <see langword="true" />, the task is already running so the delegate
    /// passed to the constructor is ignored.
    /// </summary>
    public TaskAwaiter<T> GetAwaiter() => instance.Value.GetAwaiter();

    /// <summary>
    /// Returns the task that can be awaited on by multiple callers. Note that if <see cref="IsValueCreated"/> is <see langword="true" />, then the task is already running so the delegate
    /// passed to the constructor is ignored.
    /// </summary>
    public Task<T> GetValueAsync() => instance.Value;
}
