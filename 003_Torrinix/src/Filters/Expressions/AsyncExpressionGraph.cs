/*
 * Compiles filter conditions over items of type T into a cached network of numbered async
 * expressions, and pushes each incoming item through every registered filter. AddFilter turns each
 * condition into an expression, reusing the cached one when an equal condition was already seen.
 * The running counts of expressions, groups and filters size the per-item state that OnNextAsync
 * creates, fans out and then disposes. Conditions or filters aimed at a subtype of T go to a chain
 * of child graphs, one per inheritance level, reached through reflection because the subtype is
 * only known at run time.
 */
using Torrinix.Filters.Expressions;
using Torrinix.Streams;
using Torrinix.Telemetry;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

namespace Torrinix.Filters.Expressions
{
    public class AsyncExpressionGraph<T> : IAsyncDisposable where T : class
    {
        public AsyncExpressionGraph()
        {
            // Interface types for T are rejected here, as the guard message says.
            System.Guard.Throw.ArgumentException(typeof(T).IsInterface, nameof(T), "T must be of a class or record");
        }

        /// <summary>
        /// One shared parameter, so every compiled lambda in this graph is built against the same
        /// ParameterExpression.
        /// </summary>
        private readonly ParameterExpression param = Expression.Parameter(typeof(T));
        /// <summary>
        /// Caches keyed by condition or filter: a key that compares equal to one already added gets
        /// the same expression object and index rather than a new one.
        /// </summary>
        private readonly Dictionary<BinaryCondition, AsyncBinaryExpression<T>> binaryExpressions = new();
        private readonly Dictionary<Grouping, AsyncCompoundExpression<T>> compoundExpressions = new();
        /// <summary>
        /// Child graphs keyed by the direct subtype of T they handle, created on demand by
        /// GetDescendent.
        /// </summary>
        private readonly Dictionary<System.Type, IAsyncExpressionGraph<T>> descendents = new();
        private readonly Dictionary<Filter, AsyncFilter<T>> filters = new();
        private readonly Dictionary<OfType, AsyncExpression<T>> ofTypes = new();

        /// <summary>
        /// Shared index counter for binary and OfType expressions; each new expression takes the
        /// current value, so indexes run from 0 to NumberOfExpressions minus 1.
        /// </summary>
        public int NumberOfExpressions { get; private set; } = 0;

        public int NumberOfFilters { get; private set; } = 0;

        public int NumberOfGroups { get; private set; } = 0;

        #region IAsyncDisposable Members

        public virtual async ValueTask DisposeAsync()
        {
            // Disposes only the cached expressions and filters, one collection after another.
            await binaryExpressions.Values.DisposeAllAsync();
            await compoundExpressions.Values.DisposeAllAsync();
            await filters.Values.DisposeAllAsync();
            await ofTypes.Values.DisposeAllAsync();

            GC.SuppressFinalize(this);
        }

        #endregion

        public IAsyncObservable<T> AddFilter(Filter filter)
        {
            // The filter must target exactly T; subtype filters must go through the generic
            // overload.
            Guard.Throw.ArgumentException(filter.Type != typeof(T), nameof(filter), $"The filter type '{filter.Type}' is invalid for a graph of type '{typeof(T)}'");

            if (!filters.TryGetValue(filter, out var asyncFilter))
            {
                // Each condition is paired with its logical operator; converting it may add
                // further expressions, groups or child graphs.
                var expressions = filter.Conditions.Select<ICondition, (ExpressionType? Operator, AsyncExpression<T> CompiledExpression)>(c => (c.LogicalOperator, ToAsyncExpression(c))).ToList();

                // Post-increment: the first filter gets number 0 and the count becomes 1.
                var number = NumberOfFilters++;
                asyncFilter = new AsyncFilter<T>(expressions, number);
                filters.Add(filter, asyncFilter);
            }

            return asyncFilter;
        }

        public IAsyncObservable<TDescendent> AddFilter<TDescendent>(Filter filter) where TDescendent : class, T
        {
            // This overload rejects a filter for T itself; the child graph's own AddFilter later
            // checks the filter type against TDescendent.
            System.Guard.Throw.ArgumentException(filter.Type == typeof(T), nameof(filter), $"The filter type must be a descendent of '{typeof(T)}'.");
            var descendentType = typeof(TDescendent);
            System.Guard.Throw.ArgumentException(!typeof(T).IsAssignableFrom(descendentType), nameof(filter), $"The filter type '{typeof(T)}' must be assignable from '{filter.Type}'.");

            var descendantExpressionGraph = RecursiveGetDescendent(descendentType);

            // The non-generic AddFilter(Filter) is looked up by reflection, because the child
            // graph's type argument is only known at run time.
            var addFilterMethod = System.Guard.Verify.IsNotNull(descendantExpressionGraph.GetType().GetMethod("AddFilter", 0, [typeof(Filter)]), nameof(AddFilter));

            return System.Guard.Verify.IsNotNull(addFilterMethod.Invoke(descendantExpressionGraph, [filter]) as IAsyncObservable<TDescendent>, nameof(IAsyncObservable<TDescendent>));
        }

        public async Task OnNextAsync(T value)
        {
            // With no filters and no child graphs there is nothing to evaluate, so no state is
            // created.
            if (NumberOfFilters > 0 || descendents.Any())
            {
                // The state is sized from the counts at this moment, so it covers every
                // expression, filter and group added so far.
                var state = new AsyncExpressionState<T>(value, NumberOfExpressions, NumberOfFilters, NumberOfGroups);

                try
                {
                    // All filters and all child graphs receive the item concurrently. Child graphs
                    // get the raw value and filter it by type themselves.
                    await Task.WhenAll(filters.Values.Select(f => ((IAsyncObserver<AsyncExpressionState<T>>)f).OnNextAsync(state)).Concat(descendents.Values.Select(d => d.OnNextAsync(value)))).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // The state is disposed on failure too, before the exception is rethrown, so
                    // it is disposed exactly once on either path.
                    await state.DisposeAsync();
                    throw;
                }

                await state.DisposeAsync();
            }
        }

        /// <summary>
        /// A child graph for subtype T1 that can sit in a parent graph of T. Items that are not T1
        /// are silently ignored, so each level only sees its own subtype.
        /// </summary>
        private class Descendent<T1> : AsyncExpressionGraph<T1>, IAsyncExpressionGraph<T> where T1 : class
        {
            async Task IAsyncExpressionGraph<T>.OnNextAsync(T item)
            {
                if (item is T1 value)
                {
                    await OnNextAsync(value);
                }
            }
        }

        public abstract class Observer<TObserver> : IAsyncObserver<TObserver> where TObserver : class, T
        {
            /// <summary>
            /// At most one active subscription per observer; resubscribing replaces it.
            /// </summary>
            private IAsyncDisposable? subscription;

            public Observer(Filter filter)
            {
                Filter = filter;
            }

            public Filter Filter { get; set; }

            public virtual async ValueTask DisposeAsync()
            {
                if (subscription is not null)
                {
                    await subscription.DisposeAsync();
                }
            }

            public async Task SubscribeAsync<TExpressionGraph>(AsyncExpressionGraph<T> asyncExpressionGraph)
            {
                // Any earlier subscription is disposed first, so the observer never receives items
                // from two filters.
                if (subscription is not null)
                {
                    await subscription.DisposeAsync();
                }

                // When TObserver is T itself this test always succeeds, and the filter is added to
                // the given graph directly; for a true subtype it goes through the descendant
                // route below.
                if (this is IAsyncObserver<T> d)
                {
                    Telemetry.Telemetry.TrackTrace($"Observer: Adding filter to AsyncExpressionGraph.", TorrinixLogLevel.Debug);
                    subscription = await asyncExpressionGraph.AddFilter(Filter).SubscribeAsync(d);
                }
                else
                {
                    Telemetry.Telemetry.TrackTrace($"Observer: Adding decendent filter to AsyncExpressionGraph.", TorrinixLogLevel.Debug);
                    subscription = await asyncExpressionGraph.AddFilter<TObserver>(Filter).SubscribeAsync(this);
                }
            }

            #region IAsyncObserver<TObserver> Members

            public abstract Task OnCompletedAsync();

            public abstract Task OnErrorAsync(Exception ex);

            public abstract Task OnNextAsync(TObserver item);

            #endregion
        }

        public class StreamObserver<TObserver> : Observer<TObserver> where TObserver : class, T
        {
            private readonly IAsyncStream<TObserver> stream;

            /// <summary>
            /// Counts forwarded items for the trace message only; Interlocked gives each call its
            /// own count even when calls overlap.
            /// </summary>
            private long counter = 0;

            public StreamObserver(Filter filter, IAsyncStream<TObserver> stream) : base(filter)
            {
                this.stream = stream;
            }

            public override Task OnCompletedAsync()
            {
                Telemetry.Telemetry.TrackTrace($"{nameof(StreamObserver<TObserver>)}: Has completed.", TorrinixLogLevel.Debug);
                return stream.OnCompletedAsync();
            }

            public override Task OnErrorAsync(Exception ex)
            {
                Telemetry.Telemetry.TrackTrace($"{nameof(StreamObserver<TObserver>)}: Has faulted with message: '{ex.Message}'.", TorrinixLogLevel.Warning);
                return stream.OnErrorAsync(ex);
            }

            public override Task OnNextAsync(TObserver item)
            {
                Telemetry.Telemetry.TrackTrace($"{nameof(StreamObserver<TObserver>)}: Forwarding to underlying stream ({Interlocked.Increment(ref counter)}).", TorrinixLogLevel.Trace);
                return stream.OnNextAsync(item);
            }
        }

        private AsyncExpression<T> ToAsyncExpression(ICondition condition)
        {
            // Only the three known condition kinds are supported; any other ICondition throws
            // NotSupportedException.
            return condition switch
            {
                BinaryCondition c => ToAsyncExpression(c),
                Grouping c => ToAsyncExpression(c),
                OfType c => ToAsyncExpression(c),
                _ => throw new NotSupportedException()
            };
        }

        private AsyncExpression<T> ToAsyncExpression(BinaryCondition condition)
        {
            if (!binaryExpressions.TryGetValue(condition, out var asyncBinaryExpression))
            {
                // The guard rejects a condition that yields no expression, before anything is
                // cached or numbered.
                var lambda = Expression.Lambda<Func<T, bool>>(System.Guard.Verify.IsNotNull(condition.ToExpression(param), nameof(BinaryCondition.ToExpression)), param);
                asyncBinaryExpression = new AsyncBinaryExpression<T>(lambda, NumberOfExpressions++);
                binaryExpressions.Add(condition, asyncBinaryExpression);
            }

            return asyncBinaryExpression;
        }

        private AsyncExpression<T> ToAsyncExpression(Grouping condition)
        {
            if (!compoundExpressions.TryGetValue(condition, out var asyncCompoundExpression))
            {
                // Child conditions are converted first, inside ToList, so nested groups take lower
                // numbers: a group holding one group gives the inner 0 and the outer 1.
                var expressions = condition.Conditions.Select<ICondition, (ExpressionType? Operator, AsyncExpression<T> CompiledExpression)>(c => (c.LogicalOperator, ToAsyncExpression(c))).ToList();

                var number = NumberOfGroups++;
                asyncCompoundExpression = new AsyncCompoundExpression<T>(expressions, number);
                compoundExpressions.Add(condition, asyncCompoundExpression);
            }

            return asyncCompoundExpression;
        }

        private AsyncExpression<T> ToAsyncExpression(OfType condition)
        {
            if (!ofTypes.TryGetValue(condition, out var asyncExpression))
            {
                // The OfType condition is evaluated by a child graph for its type, fed with a new
                // Filter made of the condition's own sub-conditions.
                var descendantExpressionGraph = RecursiveGetDescendent(condition.Type);

                var addFilterMethod = System.Guard.Verify.IsNotNull(descendantExpressionGraph.GetType().GetMethod("AddFilter", 0, [typeof(Filter)]), nameof(AddFilter));

                var subscription = addFilterMethod.Invoke(descendantExpressionGraph, new[] { new Filter(condition.Conditions, condition.Type) });

                var constructed = System.Guard.Verify.IsNotNull(typeof(AsyncOfTypeExpression<,>).MakeGenericType([condition.Type, typeof(T)]), nameof(AsyncExpression<T>));
                // The constructed AsyncOfTypeExpression<condition.Type, T> receives the child
                // filter's observable and takes the next shared expression index.
                asyncExpression = System.Guard.Verify.IsNotNull(Activator.CreateInstance(constructed, subscription, NumberOfExpressions++) as AsyncExpression<T>, nameof(AsyncExpression<T>));
                ofTypes.Add(condition, asyncExpression);
            }

            return asyncExpression;
        }

        /// <summary>
        /// Walks up the BaseType chain from the given type, stopping before T, or after
        /// System.Object if T is never reached. For Dog : Mammal : Animal with T = Animal it yields
        /// Dog, then Mammal.
        /// </summary>
        private static IEnumerable<Type> ObserverHierarchy(Type type)
        {
            var eval = type;
            while (eval is not null && eval != typeof(T))
            {
                yield return eval;
                eval = eval.BaseType;
            }
        }

        private object RecursiveGetDescendent(Type type)
        {
            // Reversed so the walk starts at the level just below T: for the example this gives
            // Mammal, then Dog. When the type is T itself the array is empty and this graph is
            // returned.
            var descendentTypes = ObserverHierarchy(type).Reverse().ToArray();

            object current = this;

            for (var i = 0; i < descendentTypes.Length; i++)
            {
                // Step 0 calls GetDescendent<Mammal> on this graph; step 1 calls
                // GetDescendent<Dog> on the Mammal graph, which is an
                // AsyncExpressionGraph<Mammal>, so each step uses the previous level's type.
                var graphType = i == 0 ? typeof(AsyncExpressionGraph<T>) : typeof(AsyncExpressionGraph<>).MakeGenericType(descendentTypes[i - 1]);
                var method = System.Guard.Verify.IsNotNull(graphType.GetMethod(nameof(GetDescendent), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance), nameof(GetDescendent));
                var genericMethod = method.MakeGenericMethod(descendentTypes[i]);
                current = System.Guard.Verify.IsNotNull(genericMethod?.Invoke(current, []), nameof(GetDescendent));
            }

            return current;
        }

        private IAsyncExpressionGraph<T> GetDescendent<T1>() where T1 : class
        {
            // One child graph per type, created lazily on first request and reused after that.
            if (!descendents.TryGetValue(typeof(T1), out var expressionGraph))
            {
                expressionGraph = new Descendent<T1>();
                descendents.Add(typeof(T1), expressionGraph);
            }

            return expressionGraph;
        }

    }


}
