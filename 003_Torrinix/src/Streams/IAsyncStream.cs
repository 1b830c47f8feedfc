namespace Torrinix.Streams;

/// <summary>
/// A stream that can be both written to and subscribed to; disposing it releases the caller's hold on it.
/// </summary>
public interface IAsyncStream<T> : IAsyncObserver<T>, IAsyncObservable<T>, IAsyncDisposable
{
}
