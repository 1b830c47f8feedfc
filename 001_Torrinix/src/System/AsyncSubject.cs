using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace System;

/// <summary>
/// Async subject
/// </summary>
/// <typeparam name="T">Type of items being subject</typeparam>
/// <remarks>
/// Note that <see cref="AsyncSubject{T}"/> is single threaded so only one thread or task at a time should raise 
/// events.
/// </remarks>
public class AsyncSubject<T>:IAsyncSubject<T>
{
    /// <summary>
    /// Each subscription gets a fresh Guid key, so the same observer subscribed twice receives
    /// every event twice.
    /// </summary>
    private readonly ConcurrentDictionary<Guid,ObserverHandle> observers = new ConcurrentDictionary<Guid,ObserverHandle>();

    /// <summary>
    /// Boolean value indicating whether there are any observers attached or not.
    /// </summary>
    public bool HasSubscribers=>!this.observers.IsEmpty;

    /// <summary>
    /// Notifies subscribers that the stream has ended
    /// </summary>
    /// <returns></returns>
    public async Task OnCompletedAsync()
    {
        // This hook also runs when the last handle is disposed, so it can run twice for a single
        // stream.
        await this.OnCompletetingAsync();

        var subscribers = this.observers;

        var worker = subscribers.Values.Select(h => h.OnCompletedAsync());
        await Task.WhenAll(worker).ConfigureAwait(false);

        // Clearing after notification drops every subscriber, so events raised later go nowhere
        // until new subscriptions arrive. The existing handles still hold ids that are no longer
        // present.
        this.observers.Clear();
    }

    /// <summary>
    /// Notifies subscribers that a exception event just occurred on the stream
    /// </summary>
    /// <returns></returns>
    public Task OnErrorAsync(Exception error)
        => Task.WhenAll(this.observers.Values.Select(h => h.OnErrorAsync(error)));

    /// <summary>
    /// Sends the data to each subscriber through their 
    /// </summary>
    /// <param name="item">Data <typeparamref name="T"/> sent to subscribers.</param>
    /// <returns></returns>
    public Task OnNextAsync(T item)
        => Task.WhenAll(this.observers.Values.Select(h => h.OnNextAsync(item)));

    /// <summary>
    /// Subscribes an <see cref="IAsyncObserver{T}"/> to this instance of <see cref="AsyncSubject{T}"/>
    /// </summary>
    /// <param name="observer"></param>
    /// <param name="predicate">Optional predicate to filter the events sent to the observer.</param>
    /// <returns></returns>
    public ValueTask<IAsyncDisposable> SubscribeAsync(IAsyncObserver<T> observer, Expression<Func<T, bool>> predicate = default(Expression<Func<T, bool>>))
        =>new ValueTask<IAsyncDisposable>(this.observers.AddOrUpdate(Guid.NewGuid(), 
                                                                     id => new ObserverHandle(id, observer, this, predicate?.Compile()),
                                                                     (id, value) => value));

    /// <summary>
    /// Called when completion is about to be called. Override to add random work.
    /// </summary>
    /// <remarks>
    /// Serves the same function as defining an event on C#
    /// </remarks>
    protected virtual ValueTask OnCompletetingAsync() 
        => new ValueTask();

    /// <summary>
    /// A handle is both the disposable returned to the caller and the dispatcher that applies that
    /// caller's filter.
    /// </summary>
    private sealed class ObserverHandle:IAsyncDisposable
    {
        private readonly Guid id;
        private readonly IAsyncObserver<T> observer;
        private readonly AsyncSubject<T> owner;
        private readonly Func<T,bool> predicate;

        public ObserverHandle(Guid id, IAsyncObserver<T> observer, AsyncSubject<T> owner, Func<T,bool> predicate = default(Func<T, bool>) )
        {
            this.observer=observer;
            this.id=id;
            this.owner=owner;
            this.predicate=predicate ?? (t => true);
        }

        public async ValueTask DisposeAsync()
        {
            // TryRemove makes a repeated dispose harmless.
            this.owner.observers.TryRemove(this.id, out var self);
            // Disposing the last handle fires the completing hook even though OnCompletedAsync is
            // never called.
            if(this.owner.observers.IsEmpty)
                await this.owner.OnCompletetingAsync();
        }

        public Task OnCompletedAsync()
            => this.observer.OnCompletedAsync();

        public Task OnErrorAsync(Exception e)
            => this.observer.OnErrorAsync(e);

        public async Task OnNextAsync(T item)
        {
            // A rejected item is simply skipped, and the returned task completes immediately.
            if(this.predicate(item))
                await this.observer.OnNextAsync(item).ConfigureAwait(false);
        }
    }
}
