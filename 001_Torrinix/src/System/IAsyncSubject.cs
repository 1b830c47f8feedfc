namespace System
{
    /// <summary>
    /// Both an observer and an observable: what it is told, it passes on to its subscribers.
    /// </summary>
    public interface IAsyncSubject<T> : IAsyncObserver<T>, IAsyncObservable<T>
    {
    }
}
