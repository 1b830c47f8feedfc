/*
 * Declares an asynchronous observable with optional predicate filtering; the delegate overload
 * wraps callbacks in an AsyncObserver and subscribes it without a predicate.
 */
using System.Linq.Expressions;

namespace System
{
    public interface IAsyncObservable<T>
    {
        ValueTask<IAsyncDisposable> SubscribeAsync(IAsyncObserver<T> observer, Expression<Func<T, bool>> predicate = null);

        ValueTask<IAsyncDisposable> SubscribeAsync(Func<T, Task> onNextAsync, Func<Exception, Task> onErrorAsync = null, Func<Task> onCompletedAsync = null) => SubscribeAsync(new AsyncObserver<T>(onNextAsync, onErrorAsync, onCompletedAsync));
    }
}
