using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace System;

/// <summary>
/// Async observable
/// </summary>
/// <typeparam name="T">Type of items being observed</typeparam>
/// <remarks>
/// Note that <see cref="AsyncObservable{T}"/> is single threaded so only one thread or task at a time should raise 
/// events.
/// </remarks>
public sealed class AsyncObservable<T>:IAsyncDisposable, IAsyncSubject<T>
{
    /// <summary>
    /// Upstream source; this instance subscribes to it lazily when its first subscriber arrives and
    /// releases it when the last one leaves.
    /// </summary>
    private readonly IAsyncObservable<T> innerObserverable;
    private readonly Func<ValueTask<bool>> onSubscribing;
    private readonly Func<ValueTask> onUnsubscribing;
    /// <summary>
    /// Filter passed upstream, applied before any per-subscriber predicate.
    /// </summary>
    private readonly Expression<Func<T, bool>> predicate;
    private IAsyncDisposable innerSubscription;
    /// <summary>
    /// The set is immutable and swapped with compare-and-exchange, so each raise enumerates a
    /// stable snapshot even while others subscribe or unsubscribe.
    /// </summary>
    private ImmutableHashSet<Subscription> subscriptions = ImmutableHashSet<Subscription>.Empty;

    /// <summary>
    /// Creates a new instance of <see cref="AsyncObservable{T}"/>
    /// </summary>
    /// <param name="observerable"></param>
    /// <param name="predicate"></param>
    /// <param name="onSubscribing"></param>
    /// <param name="onUnsubscribing"></param>
    public AsyncObservable(IAsyncObservable<T> observerable, Expression<Func<T, bool>> predicate = default(Expression<Func<T, bool>>), Func<ValueTask<bool>> onSubscribing = default(Func<ValueTask<bool>>), Func<ValueTask> onUnsubscribing = default(Func<ValueTask>))
    {
        this.innerObserverable = observerable;
        this.predicate = predicate;
        this.onSubscribing = onSubscribing ?? (() => new ValueTask<bool>(true));
        this.onUnsubscribing = onUnsubscribing ?? (() => new ValueTask());
    }

    /// <summary>
    /// Disposes <see cref="AsyncObservable{T}"/>
    /// </summary>
    /// <remarks>
    /// If any attached observers exist they will be disposed.
    /// If the observer has been subscribed the observer will be disposed as well.
    /// Be careful calling this method, performing dispose while event raising is happening could have
    /// unpredicable results. Consider using <see cref="DisposableCollectionExtensions"/> to manage disposal.
    /// </remarks>
    public async ValueTask DisposeAsync()
    {
        // Dropping the upstream link first stops new events from arriving while subscribers are
        // being torn down.
        if(this.innerSubscription is not null)
        {
            await this.innerSubscription.DisposeAsync().ConfigureAwait(false);
            this.innerSubscription=default(IAsyncDisposable);
        }

        if(this.innerObserverable is not null)
        {
            // Each subscription's dispose removes it from the live set. Enumerating this snapshot
            // keeps the loop from seeing its own removals.
            var subscribers = this.subscriptions;
            foreach(var subscription in subscribers)
            {
                await subscription.DisposeAsync().ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Notifies subscribers that the stream has ended
    /// </summary>
    /// <returns></returns>
    public async Task OnCompletedAsync()
    {
        var subscribers = this.subscriptions;

        // All subscribers are notified concurrently. If any handler throws, WhenAll surfaces the
        // failures after every handler has finished.
        var worker = subscribers.Select(h => h.OnCompletedAsync());
        await Task.WhenAll(worker).ConfigureAwait(false);
    }

    /// <summary>
    /// Notifies subscribers that a exception event just occurred on the stream
    /// </summary>
    /// <returns></returns>
    public async Task OnErrorAsync(Exception ex)
    {
        var subscribers = this.subscriptions;

        var worker = subscribers.Select(h => h.OnErrorAsync(ex));
        await Task.WhenAll(worker).ConfigureAwait(false);
    }

    /// <summary>
    /// Sends the data to each subscriber through their 
    /// </summary>
    /// <param name="item">Data <typeparamref name="T"/> sent to subscribers.</param>
    /// <returns></returns>
    public async Task OnNextAsync(T item)
    {
        var subscribers = this.subscriptions;

        var worker = subscribers.Select(h => h.OnNextAsync(item));
        await Task.WhenAll(worker).ConfigureAwait(false);
    }

    /// <summary>
    /// Subscribes an <see cref="IAsyncObserver{T}"/> to this instance of <see cref="AsyncObservable{T}"/>
    /// </summary>
    /// <param name="observer"></param>
    /// <param name="predicate">Optional predicate to filter the events sent to the observer.</param>
    /// <returns></returns>
    public async ValueTask<IAsyncDisposable> SubscribeAsync(IAsyncObserver<T> observer, Expression<Func<T, bool>> predicate)
    {
        // Every call builds a new Subscription, and it uses reference equality, so the duplicate
        // branch below is never reached from this method.
        var subscription = new Subscription(this, observer, predicate?.Compile());

        if(this.AddSubscription(subscription, out _))
        {
            // The hook runs on every new subscription, but its result only matters while the
            // upstream link is not open.
            var shouldSubScribe = await this.onSubscribing().ConfigureAwait(false);

            // The upstream link is opened by the first subscriber the hook agrees to. A declined
            // subscriber is still registered but receives nothing until a later subscription is
            // allowed and opens the link.
            if(shouldSubScribe && Volatile.Read(ref this.innerSubscription) is null)
            {
                // This instance subscribes itself, so upstream events are fanned out through
                // OnNextAsync to the subscribers. If a concurrent subscriber opened the link
                // meanwhile, the extra upstream subscription is released.
                var inner = await this.innerObserverable.SubscribeAsync(this, this.predicate).ConfigureAwait(false);
                if(Interlocked.CompareExchange(ref this.innerSubscription, inner, null) is not null)
                    await inner.DisposeAsync().ConfigureAwait(false);
            }
            return subscription;
        }

        // Reached only if the set already held this exact instance.
        throw new InvalidOperationException("Duplicate subscription");
    }

    private bool AddSubscription(Subscription subscription, out ImmutableHashSet<Subscription> result)
    {
        ImmutableHashSet<Subscription> snapshot, update;

        do
        {
            // Retry loop: if another thread swapped the set between this read and the exchange,
            // rebuild from the newer set so its change is not lost.
            snapshot=Volatile.Read(in this.subscriptions);
            update=snapshot.Add(subscription);
        }
        while(Interlocked.CompareExchange(ref this.subscriptions, update, snapshot)!=snapshot);

        result=update;
        // ImmutableHashSet.Add returns the same instance when the item is already present, so
        // reference inequality means the item was actually added.
        return update!=snapshot;
    }

    private bool RemoveSubscription(Subscription subscription, out ImmutableHashSet<Subscription> result)
    {
        ImmutableHashSet<Subscription> snapshot, update;

        do
        {
            snapshot=Volatile.Read(in this.subscriptions);
            // Remove returns the same instance when the item is absent, which makes a second
            // dispose of a subscription a no-op.
            update=snapshot.Remove(subscription);
        }
        while(Interlocked.CompareExchange(ref this.subscriptions, update, snapshot)!=snapshot);

        result=update;
        return update!=snapshot;
    }

    private async Task<bool> UnsubscribeAsync(Subscription subscription)
    {
        bool result = this.RemoveSubscription(subscription, out var updatedSet);
        if(result)
        {
            // The hook runs only on an actual removal, never on a repeated dispose.
            await this.onUnsubscribing().ConfigureAwait(false);

            // Closing the last subscription releases the upstream link, and a later first
            // subscriber opens it again.
            if(updatedSet.Count==0 && this.innerSubscription is not null)
            {
                await this.innerSubscription.DisposeAsync().ConfigureAwait(false);
                this.innerSubscription=default(IAsyncDisposable);
            }
        }
        return result;
    }

    private sealed class Subscription:IAsyncDisposable
    {
        private readonly IAsyncObserver<T> observer;
        private readonly AsyncObservable<T> parent;
        private readonly Func<T,bool> predicate;

        public Subscription(AsyncObservable<T> parent, IAsyncObserver<T> observer, Func<T,bool> predicate = default(Func<T, bool>))
        {
            this.parent=parent;
            this.observer=observer;
            // With no predicate, every item is delivered.
            this.predicate=predicate ?? (t => true);
        }

        public async ValueTask DisposeAsync()
        {
            await this.parent.UnsubscribeAsync(this).ConfigureAwait(false);
        }

        public Task OnCompletedAsync()
            => this.observer.OnCompletedAsync();

        public Task OnErrorAsync(Exception e)
            => this.observer.OnErrorAsync(e);

        public async Task OnNextAsync(T item)
        {
            if(this.predicate(item))
                await this.observer.OnNextAsync(item).ConfigureAwait(false);
        }
    }
}
