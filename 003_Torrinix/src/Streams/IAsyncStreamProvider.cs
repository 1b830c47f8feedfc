namespace Torrinix.Streams;

/// <summary>
/// Hands out the stream of the actor with the given id.
/// </summary>
public interface IAsyncStreamProvider
{
    ValueTask<IAsyncStream<T>> AcquireStreamAsync<T>(Guid id);
}
