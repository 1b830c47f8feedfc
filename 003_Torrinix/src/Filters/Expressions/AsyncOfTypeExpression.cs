/*
 * Lets an expression over TFrom values take its result from a filter over the narrower type T. A
 * state whose value is a T, and that has not yet been evaluated for this expression, waits on a
 * TaskCompletionSource keyed by the value's object identity. The nested Observer completes that
 * source when descendentFilter publishes a result for the same value. The wait then ends with
 * (state, result) published to this expression's subscribers. Either side may arrive first,
 * because both create the entry when it is missing.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Torrinix.Filters.Expressions;

/// <summary>
/// An <see cref="AsyncExpression{T}"/> that can process <see cref="AsyncExpressionState{T}">expression states</see> as its underlying type.
/// </summary>
/// <typeparam name="T">The underlying type to process from <typeparamref name="TFrom"/>.</typeparam>
/// <typeparam name="TFrom">The type of values of the expression states.</typeparam>
[SuppressMessage("Design", "MA0096:A class that is derived from a generic type should pass type-parameters to the base type", Justification = "Intentionally excluding TFrom type because of IAsyncObserver{AsyncExpressionState{TFrom}}")]
public sealed class AsyncOfTypeExpression<T, TFrom> : AsyncExpression<TFrom>
    where T : TFrom
{
    /// <summary>
    /// Keys compare by reference, so two equal but distinct values wait on separate entries.
    /// </summary>
    private readonly ConcurrentDictionary<TFrom, TaskCompletionSource<bool>> correlations =
        new ConcurrentDictionary<TFrom, TaskCompletionSource<bool>>(ObjectReferenceEqualityComparer.Default);

    private readonly AsyncFilter<T> descendentFilter;

    private readonly int expressionId;
    private IAsyncDisposable? subscription;
    private bool disposed;

    /// <summary>
    /// Initializes a new instance of the <see cref="AsyncOfTypeExpression{T, TFrom}"/> class.
    /// </summary>
    /// <param name="descendentFilter">The filter that contains the values to validate this expression against.</param>
    /// <param name="expressionId">The id of the condition.</param>
    public AsyncOfTypeExpression(AsyncFilter<T> descendentFilter, int expressionId)
    {
        this.descendentFilter = descendentFilter;
        this.expressionId = expressionId;
        _ = SubscribeToFilterAsync();
    }

    /// <inheritdoc />
    public override async ValueTask DisposeAsync()
    {
        if (disposed) return;
        disposed = true;
        // subscription is only set once the await in SubscribeToFilterAsync finishes.
        if (subscription is not null) await subscription.DisposeAsync();
    }

    internal override async Task OnNextAsync(AsyncExpressionState<TFrom> state)
    {
        if (state.Value is T typed)
        {
            if (HasSubscribers && state.ShouldEvaluateExpression(expressionId))
            {
                // RunContinuationsAsynchronously keeps the code after this await from running
                // inline inside the Observer's TrySetResult call.
                var result = await correlations.GetOrAdd(state.Value, _ => new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously)).Task;
                await OnNextAsync((state, result)).ConfigureAwait(false);
            }
            // This runs whether or not this call evaluated the value, so the entry for this value
            // is dropped after each pass.
            correlations.TryRemove(state.Value, out _);
        }
    }

    private async Task SubscribeToFilterAsync()
    {
        var subscription = await descendentFilter.SubscribeAsync(new Observer(this));
        this.subscription = subscription;
    }
    private class Observer(AsyncOfTypeExpression<T,TFrom> parent) : IAsyncObserver<(AsyncExpressionState<T> State, bool Result)>
    {
        private readonly AsyncOfTypeExpression<T, TFrom> parent = parent;
        public Task OnCompletedAsync()
            => Task.CompletedTask;
        public Task OnErrorAsync(Exception ex)
            => Task.CompletedTask;

        public Task OnNextAsync((AsyncExpressionState<T> State, bool Result) state)
        {
            if (parent.HasSubscribers)
            {
                var completed = new TaskCompletionSource<bool>();
                completed.SetResult(state.Result);
                // With no entry, the already-completed source is stored for a later OnNextAsync to
                // read. With a pending entry, that entry is completed in place so its waiter
                // resumes. If the entry was already completed, the new completed source replaces
                // it.
                parent.correlations.AddOrUpdate((TFrom)state.State.Value, completed, (_, existing) => existing.TrySetResult(state.Result) ? existing : completed);
            }
            return Task.CompletedTask;
        }
    }

    private class ObjectReferenceEqualityComparer : IEqualityComparer<TFrom>
    {
        public static IEqualityComparer<TFrom> Default => defaultComparer ??= new ObjectReferenceEqualityComparer();
        private static ObjectReferenceEqualityComparer? defaultComparer;

        public bool Equals(TFrom? x, TFrom? y)
            => ReferenceEquals(x, y);

        public int GetHashCode(TFrom obj)
            => RuntimeHelpers.GetHashCode(obj);
    }
}
