/*
 * Evaluates a group of child expressions joined by AndAlso and OrElse, and publishes one true or
 * false result per item for the whole group. The constructor builds a bitmask of the children not
 * joined by OrElse and starts subscribing an Observer to each child. Incoming items wait until
 * those subscriptions finish. Each child's result reaches its Observer, which either publishes the
 * group result and calls CompleteGroup, or, once TryGetGroupLock succeeds, evaluates the remaining
 * children against the same per-item state.
 */
using System.Linq.Expressions;

namespace Torrinix.Filters.Expressions
{
    public sealed class AsyncCompoundExpression<T> : AsyncExpression<T>
    {
        private readonly IEnumerable<AsyncExpression<T>> descendents;
        private readonly int groupId;
        /// <summary>
        /// Bit i is set when child i's operator is not OrElse; the Observer compares GroupState
        /// against this mask before reporting true.
        /// </summary>
        private readonly long requiredExpressions;
        private readonly TaskCompletionSource<IEnumerable<IAsyncDisposable>> subscriptions = new();

        private bool disposed;

        public AsyncCompoundExpression(IEnumerable<(ExpressionType? LogicalOperator, AsyncExpression<T> Expression)> descendents,
            int groupId)
        {
            this.groupId = groupId;

            this.descendents = descendents.Select(c => c.Expression);

            // Example: operators null, AndAlso, OrElse give 1 | 2 | 0 = 3. Aggregate has no seed,
            // so an empty child list throws here.
            requiredExpressions = descendents.Select((c, index) => c.LogicalOperator != ExpressionType.OrElse ? (long)(1 << index) : 0L)
                .Aggregate((mask, value) => mask |= value);

            // This call is not awaited; OnNextAsync waits on the subscriptions task instead, so
            // items are held until every child is subscribed.
            SubscribeToDescendentsAsync(descendents).ConfigureAwait(false);
        }

        public override async ValueTask DisposeAsync()
        {
            if (disposed)
            {
                return;
            }

            disposed = true;

            // If subscribing faulted or has not finished, nothing is disposed; the disposed flag
            // still makes later calls return at once.
            if (subscriptions.Task.IsCompletedSuccessfully)
            {
                await (await subscriptions.Task).DisposeAllAsync().ConfigureAwait(false);
            }
        }

        internal override async Task OnNextAsync(AsyncExpressionState<T> item)
        {
            // This rethrows the stored exception when any child failed to subscribe.
            await subscriptions.Task;

            if (item.TryGetGroupLock(groupId))
            {
                await ProcessDescendentsAsync(descendents, item);
            }
        }

        protected override ValueTask OnCompletetingAsync()
        {
            // Completing disposes the child subscriptions.
            return DisposeAsync();
        }

        private async Task ProcessDescendentsAsync(IEnumerable<AsyncExpression<T>> expressions, AsyncExpressionState<T> item)
        {
            if (HasSubscribers && item.ShouldEvaluateGroup(groupId))
            {
                foreach (var expression in expressions)
                {
                    // The check is repeated before each child, so a change to the group's state
                    // made while an earlier child ran can stop the remaining children.
                    if (!item.ShouldEvaluateGroup(groupId))
                    {
                        break;
                    }

                    await expression.OnNextAsync(item).ConfigureAwait(false);
                }
            }
        }

        private async Task SubscribeToDescendentsAsync(IEnumerable<(ExpressionType? LogicalOperator, AsyncExpression<T> Expression)> descendents)
        {
            try
            {
                async Task<IAsyncDisposable> subscribe(
                    (ExpressionType? LogicalOperator, AsyncExpression<T> Expression) binaryCondition,
                    int descendentId)
                {
                    return await binaryCondition.Expression.SubscribeAsync(new Observer(this, descendentId, binaryCondition.LogicalOperator));
                }

                // Children subscribe concurrently; WhenAll keeps the results in child order and
                // faults if any subscription throws.
                var result = await Task.WhenAll(descendents.Select(
                    (d, index) => subscribe(d, index))).ConfigureAwait(false);

                subscriptions.SetResult(result);
            }
            catch (Exception ex)
            {
                subscriptions.SetException(ex);
            }
        }

        private class Observer : IAsyncObserver<(AsyncExpressionState<T> State, bool Result)>
        {
            private readonly int descendentId;
            private readonly AsyncCompoundExpression<T> expression;
            private readonly ExpressionType? logicalOperator;

            public Observer(
                AsyncCompoundExpression<T> expression,
                int descendentId,
                ExpressionType? logicalOperator)
            {
                this.descendentId = descendentId;
                this.expression = expression;
                this.logicalOperator = logicalOperator;
            }

            /// <summary>
            /// Completion and errors from children are ignored; the group reports only through
            /// OnNextAsync.
            /// </summary>
            public Task OnCompletedAsync() => Task.CompletedTask;

            public Task OnErrorAsync(Exception ex) => Task.CompletedTask;

            public async Task OnNextAsync((AsyncExpressionState<T> State, bool Result) state)
            {
                if (state.Item1.ShouldEvaluateGroup(expression.groupId))
                {
                    if (state.Item2)
                    {
                        // A true from an OrElse child settles the group at once; any other child
                        // needs GroupState for its index to equal the mask of required children.
                        if (logicalOperator == ExpressionType.OrElse ||
                            state.Item1.GroupState(expression.groupId, descendentId) == expression.requiredExpressions)
                        {
                            // The cast selects the subject's OnNextAsync that takes the (state,
                            // result) tuple and publishes the group result, instead of this
                            // class's internal overload.
                            await ((AsyncSubject<(AsyncExpressionState<T>, bool)>)expression).OnNextAsync((state.Item1, true)).ConfigureAwait(false);
                            state.Item1.CompleteGroup(expression.groupId);
                        }
                        else if (state.Item1.TryGetGroupLock(expression.groupId))
                        {
                            // The group is still open, so every child except the one that just
                            // reported is evaluated.
                            await expression.ProcessDescendentsAsync(
                                expression.descendents.Where((c, index) => index != descendentId), state.Item1).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        // A false child decides the group only under AndAlso, or as the leading
                        // child of a group with no OrElse child; otherwise the remaining children
                        // are evaluated.
                        if (logicalOperator == ExpressionType.AndAlso ||
                            (logicalOperator == null && expression.requiredExpressions == (1L << expression.descendents.Count()) - 1))
                        {
                            // Example: with three non-OrElse children the mask is 7, equal to (1
                            // << 3) - 1, so a false from the null-operator child ends the group as
                            // false.
                            await ((AsyncSubject<(AsyncExpressionState<T>, bool)>)expression).OnNextAsync((state.Item1, false)).ConfigureAwait(false);
                            state.Item1.CompleteGroup(expression.groupId);
                        }
                        else if (state.Item1.TryGetGroupLock(expression.groupId))
                        {
                            await expression.ProcessDescendentsAsync(
                                expression.descendents.Where((c, index) => index != descendentId), state.Item1).ConfigureAwait(false);
                        }
                    }
                }
            }
        }
    }
}
