/*
 * Combines an ordered list of expressions into one filter result per expression state. The
 * constructor starts subscribing an Observer to each descendent, recording its index and logical
 * operator. It signals the finished subscriptions through a TaskCompletionSource, which
 * OnNextAsync waits on before handling any state. A state is taken once per filter through its
 * filter lock and passed to the descendents in order until the filter is marked complete. Each
 * Observer turns a descendent's result into either a published (state, result) pair plus
 * completion, or a run over the other descendents.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

namespace Torrinix.Filters.Expressions;

/// <summary>
/// A group of <see cref="AsyncExpression{T}">async expressions</see>.
/// </summary>
/// <typeparam name="T">The type of values processed by the filter.</typeparam>
public sealed class AsyncFilter<T> : AsyncSubject<T> , IAsyncObserver<AsyncExpressionState<T>>, IAsyncObservable<(AsyncExpressionState<T> State, bool Result)>, IAsyncDisposable
{
    /// <summary>
    /// This is a deferred Select over the constructor argument, so it is enumerated again on each
    /// pass and on each Count call.
    /// </summary>
    private readonly IEnumerable<AsyncExpression<T>> descendents;
    private readonly int filterId;
    /// <summary>
    /// Holds one bit for each descendent position that must report true before the filter passes
    /// without an OrElse shortcut.
    /// </summary>
    private readonly long requiredExpressions;
    private bool disposed;
    private readonly TaskCompletionSource<IEnumerable<IAsyncDisposable>> subscriptions =
        new TaskCompletionSource<IEnumerable<IAsyncDisposable>>();

    private readonly AsyncSubject<(AsyncExpressionState<T> State, bool Result)> subject =
        new AsyncSubject<(AsyncExpressionState<T> State, bool Result)>();

    /// <summary>
    /// Initializes a new instance of the <see cref="AsyncFilter{T}"/> class.
    /// </summary>
    /// <param name="descendents">The filter <see cref="ExpressionType"/> and its associated <see cref="AsyncExpression{T}"/>, defaults to <see cref="ExpressionType.OrElse"/>.</param>
    /// <param name="filterId">The id of the filter.</param>
    public AsyncFilter(IEnumerable<(ExpressionType? LogicalOperator, AsyncExpression<T> Expression)> descendents, int filterId)
    {
        this.filterId = filterId;
        this.descendents = descendents.Select(c => c.Expression);
        // Bits are set for every descendent not joined by OrElse, including a null operator, one
        // per index; for example (null, And, Or) gives 0b011. Aggregate without a seed throws on
        // an empty descendent list, and an index of 31 or higher overflows the int shift.
        requiredExpressions = descendents.Select((c, index) => c.LogicalOperator != ExpressionType.OrElse ? 1 << index : 0L).Aggregate((mask, value) => mask |= value);
        // This runs fire and forget, and any failure is stored in subscriptions rather than thrown
        // here.
        _ = SubscribeToDescendentsAsync(descendents);
    }

    /// <inheritdoc />
    public async ValueTask DisposeAsync()
    {
        if (disposed) return;
        disposed = true;
        // Subscriptions that are still pending or that failed are left alone.
        if (subscriptions.Task.IsCompletedSuccessfully)
            await (await subscriptions.Task.ConfigureAwait(false)).DisposeAllAsync().ConfigureAwait(false);
    }

    Task IAsyncObserver<AsyncExpressionState<T>>.OnErrorAsync(Exception ex)
        => Task.CompletedTask;

    async Task IAsyncObserver<AsyncExpressionState<T>>.OnCompletedAsync()
    {
        await DisposeAsync().ConfigureAwait(false);
    }

    async Task IAsyncObserver<AsyncExpressionState<T>>.OnNextAsync(AsyncExpressionState<T> item)
    {
        // State handling waits until every descendent subscription exists, and this await rethrows
        // if subscribing failed.
        await subscriptions.Task;
        // Only the first caller to take the lock for this state runs the descendents. Later
        // deliveries of the same state do nothing.
        if (item.TryGetFilterLock(filterId)) await ProcessDescendentsAsync(descendents, item);
    }

    /// <inheritdoc />
    public ValueTask<IAsyncDisposable> SubscribeAsync(IAsyncObserver<(AsyncExpressionState<T> State, bool Result)> observer, Expression<Func<(AsyncExpressionState<T> State, bool Result), bool>>? predicate = null)
        => subject.SubscribeAsync(observer, predicate);

    protected override ValueTask OnCompletetingAsync()
        => DisposeAsync();

    [SuppressMessage("Reliability", "CA2012:Use ValueTasks correctly", Justification = "Cannot ForCanceling ValueTask.AwaitWhenAll for some reason")]
    private async Task ProcessDescendentsAsync(IEnumerable<AsyncExpression<T>> expressions, AsyncExpressionState<T> item)
    {
        // Skips all work when neither this filter's AsyncSubject base nor the separate subject has
        // subscribers.
        if (!HasSubscribers && !subject.HasSubscribers) return;
        
        if (!item.ShouldEvaluateFilter(filterId)) return;
        foreach (var descendant in expressions)
        {
            // The flag is checked again before each descendent, because a descendent's result can
            // complete the filter while the loop awaits.
            if (item.ShouldEvaluateFilter(filterId) is false) break;
            await descendant.OnNextAsync(item).ConfigureAwait(false);
        }
    }

    [SuppressMessage("Reliability", "CA2012:Use ValueTasks correctly", Justification = "False detection")]
    private class Observer(AsyncFilter<T> filter, int descendentId, ExpressionType? logicalOperator) : IAsyncObserver<(AsyncExpressionState<T> State, bool Result)>
    {
        private readonly int descendentId = descendentId;
        private readonly AsyncFilter<T> filter = filter;
        private readonly ExpressionType? logicalOperator = logicalOperator;
        public Task OnCompletedAsync()
            => Task.CompletedTask;
        public Task OnErrorAsync(Exception ex)
            => Task.CompletedTask;
        public async Task OnNextAsync((AsyncExpressionState<T> State, bool Result) state)
        {
            if (!state.State.ShouldEvaluateFilter(filter.filterId))
                return;
            if (state.Result)
            {
                // all descendents terminated or completed filter early
                if (logicalOperator == ExpressionType.OrElse || state.State.FilterState(filter.filterId, descendentId) == filter.requiredExpressions)
                {
                    // A true result passes the filter when the descendent is joined by OrElse, or
                    // when adding its bit makes the recorded bits equal requiredExpressions. For
                    // example, with requiredExpressions 0b011, descendent 0 and then descendent 1
                    // give 0b001 and then 0b011. The pair goes to subject first, then the value
                    // goes to this filter's own subscribers, and only then is the filter marked
                    // complete.
                    await filter.subject.OnNextAsync((state.State, true)).ConfigureAwait(false);
                    await filter.OnNextAsync(state.State.Value).ConfigureAwait(false);
                    state.State.CompleteFilter(filter.filterId);
                }
                else if (state.State.TryGetFilterLock(filter.filterId))
                {
                    // This branch runs only when no filter lock has been taken yet for this state.
                    // It then runs the other descendents, skipping this one by position.
                    await filter.ProcessDescendentsAsync(filter.descendents.Where((_, index) => index != descendentId), state.State).ConfigureAwait(false);
                }
            }
            else
            {
                // A false result under AndAlso, or from the leading descendent of a filter with no
                // OrElse descendent, decides the filter as false.
                if (logicalOperator == ExpressionType.AndAlso ||
                    (logicalOperator == null && filter.requiredExpressions == (1L << filter.descendents.Count()) - 1))
                {
                    // Unlike the true path, only the subject sees a false result, and this
                    // filter's own value subscribers get nothing.
                    await filter.subject.OnNextAsync((state.State, false)).ConfigureAwait(false);
                    state.State.CompleteFilter(filter.filterId);

                }
                else if (state.State.TryGetFilterLock(filter.filterId))
                {
                    await filter.ProcessDescendentsAsync(filter.descendents.Where((_, index) => index != descendentId), state.State).ConfigureAwait(false);
                }
            }
        }
    }
    /// <summary>
    /// This is used as an indexed Select method group, so descendentId is the descendent's position
    /// in the list.
    /// </summary>
    private async Task<IAsyncDisposable> SubscribeToDescendents((ExpressionType?, AsyncExpression<T>) binaryCondition, int descendentId)
        => await binaryCondition.Item2.SubscribeAsync(new Observer(this, descendentId, binaryCondition.Item1)).ConfigureAwait(false);

    private async Task SubscribeToDescendentsAsync(IEnumerable<(ExpressionType? LogicalOperator, AsyncExpression<T> Expression)> descendents)
    {
        try
        {
            // Task.WhenAll keeps the order of its input, so the disposables line up with
            // descendent positions.
            var subscriptions = await Task.WhenAll(descendents.Select(SubscribeToDescendents)).ConfigureAwait(false);
            this.subscriptions.SetResult(subscriptions);
        }
        catch (Exception ex)
        {
            this.subscriptions.SetException(ex);
        }
    }
}
