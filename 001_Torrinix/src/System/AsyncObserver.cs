using System.Threading.Tasks;

namespace System;

/// <summary>
/// Async observer
/// </summary>
/// <typeparam name="T">Type of items being observed</typeparam>
public class AsyncObserver<T>:IAsyncObserver<T>
{
    /// <summary>
    /// Each handler is optional; a null handler makes the matching event complete without doing
    /// anything.
    /// </summary>
    private readonly Func<Task> onCompletedAsync;
    private readonly Func<Exception,Task> onErrorAsync;
    private readonly Func<T,Task> onNextAsync;

    /// <summary>
    /// Creates a new instance of <see cref="AsyncObserver{T}"/>
    /// </summary>
    /// <param name="onNextAsync">Delegate to process any <typeparamref name="T"/> events</param>
    /// <param name="onErrorAsync">Delegate to process any error events</param>
    /// <param name="onCompletedAsync">Delegate to process completions</param>
    public AsyncObserver(Func<T,Task> onNextAsync = default, Func<Exception,Task> onErrorAsync = default, Func<Task> onCompletedAsync = default)
    {
        this.onCompletedAsync = onCompletedAsync;
        this.onErrorAsync = onErrorAsync;
        this.onNextAsync = onNextAsync;
    }

    /// <summary>
    /// Process complete events
    /// </summary>
    /// <returns></returns>
    public async Task OnCompletedAsync()
    {
        // The null check lets an observer handle only the events it cares about, for example
        // next-only.
        if(this.onCompletedAsync is not null)
            await this.onCompletedAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Process error events
    /// </summary>
    /// <param name="ex"><seealso cref="Exception"/> event</param>
    /// <returns></returns>
    public async Task OnErrorAsync(Exception ex)
    {
        if(this.onErrorAsync is not null)
            await this.onErrorAsync(ex).ConfigureAwait(false);
    }

    /// <summary>
    /// Process next events
    /// </summary>
    /// <param name="item"><typeparamref name="T"/> event</param>
    /// <returns></returns>
    public async Task OnNextAsync(T item)
    {
        if(this.onNextAsync is not null)
            await this.onNextAsync(item).ConfigureAwait(false);
    }
}
