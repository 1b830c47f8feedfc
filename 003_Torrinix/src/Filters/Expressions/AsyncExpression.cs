namespace Torrinix.Filters.Expressions;

/// <summary>
/// An <see cref="IAsyncObserver{T}"/> that can process <see cref="AsyncExpressionState{T}">expression states</see>.
/// </summary>
/// <typeparam name="T">The type of values in the expression states.</typeparam>
public abstract class AsyncExpression<T> : AsyncSubject<(AsyncExpressionState<T> State, bool Result)>, IAsyncObserver<AsyncExpressionState<T>>, IAsyncDisposable
{
    /// <summary>
    /// This is called directly by a filter with the shared state for one value; the explicit
    /// observer member below forwards to it.
    /// </summary>
    internal abstract Task OnNextAsync(AsyncExpressionState<T> item);

    /// <summary>
    /// Errors from the source are ignored.
    /// </summary>
    Task IAsyncObserver<AsyncExpressionState<T>>.OnErrorAsync(Exception ex)
        => Task.CompletedTask;

    /// <summary>
    /// When the source completes, the expression is disposed.
    /// </summary>
    async Task IAsyncObserver<AsyncExpressionState<T>>.OnCompletedAsync()
    {
        await DisposeAsync().ConfigureAwait(false);
    }

    Task IAsyncObserver<AsyncExpressionState<T>>.OnNextAsync(AsyncExpressionState<T> item)
        => OnNextAsync(item);

    protected override ValueTask OnCompletetingAsync()
        => DisposeAsync();

    /// <inheritdoc />
    public virtual ValueTask DisposeAsync()
    {
        GC.SuppressFinalize(this);
        return ValueTask.CompletedTask;
    }
}
