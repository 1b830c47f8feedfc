// Part of the stand-in for the Torrinix service: the stream of one actor on the service side. What the controllers of
// the server context notify goes to the sockets subscribed to the actor (Graph/Requests/SubscribeToStream) and to the
// in-process observers.
using System.Linq.Expressions;
using Torrinix.Messaging;
using Torrinix.Streams;

namespace Torrinix.GraphService;

public sealed class ActorStream(Gateway gateway, Guid actorId) : IAsyncStream<IMessage>
{
    public Task OnNextAsync(IMessage item) => gateway.PublishAsync((Message)item);

    public Task OnErrorAsync(Exception ex) => Task.CompletedTask;

    public Task OnCompletedAsync() => Task.CompletedTask;

    public ValueTask<IAsyncDisposable> SubscribeAsync(IAsyncObserver<IMessage> observer, Expression<Func<IMessage, bool>>? predicate = null)
    {
        var filter = predicate?.Compile();
        return new(gateway.Subscribe(actorId, filter is null ? observer : new AsyncObserver<IMessage>(m => filter(m) ? observer.OnNextAsync(m) : Task.CompletedTask)));
    }

    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}
