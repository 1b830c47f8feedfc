/*
 * Addresses one vertex by its Guid and lets callers read it, update it through its controller, and
 * subscribe to or wait for its notifications. Reads go straight to the vertex container, while
 * updates and subscriptions first obtain the vertex's controller. The private NotificationObserver
 * pairs each subscription with the controller it came from. Disposing the handle it returns
 * releases both, subscription first. Equality and hashing cover the allocator, the id, the client
 * and the runtime record type.
 */
using System.Collections.Immutable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Responses;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using System.Runtime.ExceptionServices;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Vertices;

public record VertexRequest<T> where T : Vertex
{
    private readonly ResourceAllocator<T> allocator;
    private readonly Guid id;
    private readonly TorrinixGraphClient torrinixGraphClient;

    internal VertexRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
    {
        this.torrinixGraphClient = torrinixGraphClient;
        this.allocator = allocator;
        this.id = id;
    }

    internal Guid Id => id;

    private protected TorrinixGraphClient TorrinixGraphClient => torrinixGraphClient;

    /// <summary>
    /// Delegates entirely to the vertex container with this request's id and allocator.
    /// </summary>
    public Task<T?> GetAsync(CancellationToken cancellationToken = default)
        => TorrinixGraphClient.VertexContainer.GetAsync(Id, allocator, cancellationToken);

    public DefaultIfMissingRequest<T> DefaultIfMissing() => new(TorrinixGraphClient, Id, allocator);

    /// <summary>
    /// Resolves the controller itself; the returned handle owns both that controller and the
    /// subscription.
    /// </summary>
    public ValueTask<IAsyncDisposable> SubscribeAsync<TNotification>(IAsyncObserver<TNotification> observer, bool isRewindable = false)
        where TNotification : NotificationMessage
        => NotificationObserver.SubscribeToMessagesAsync(Id, TorrinixGraphClient, observer, isRewindable);

    /// <summary>
    /// The passed controller is disposed along with the subscription when the returned handle is
    /// disposed, so the caller hands over ownership of it here.
    /// </summary>
    public ValueTask<IAsyncDisposable> SubscribeAsync<TNotification>(VertexController controller, IAsyncObserver<TNotification> observer, bool isRewindable = false)
        where TNotification : NotificationMessage
        => NotificationObserver.SubscribeToMessagesAsync(controller, Id, TorrinixGraphClient, observer, isRewindable);

    public async Task<bool> UpdateAsync(T updatedVertex, CancellationToken cancellationToken = default)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<VertexController>();
        try
        {
            // await using disposes the controller when the method exits, after the response
            // arrives or an error is thrown.
            await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
            // The correlation comes from the controller context's ConnectedResponse and the actor
            // id is the controller's own id; the updated vertex is the payload.
            var message = new UpdateVertexRequestMessage(correlation: controller.Context.ConnectedResponse,
              actorId: controller.Id,
              request: updatedVertex);
            // OnUpdateAsync is the handler for the message, and
            // BooleanResponseMessage.ForException is supplied as the way to build a response from
            // an exception.
            var response = await controller.HandleRequestAsync<UpdateVertexRequestMessage, BooleanResponseMessage>(message,
              controller.OnUpdateAsync,
              BooleanResponseMessage.ForException,
              cancellationToken).ConfigureAwait(false);

            // A successful response yields its Boolean result; otherwise its error becomes a
            // RequestException, which the catch below records and rethrows.
            if (response.Succeeded())
            {
                return response.Result;
            }

            throw RequestException.ForError(response.Error);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            throw;
        }
    }

    /// <summary>
    /// Completes the given source with a matching notification of type TNotification; the caller
    /// must dispose the returned handle to end the subscription.
    /// </summary>
    public ValueTask<IAsyncDisposable> WaitForNotificationAsync<TNotification>(
        TaskCompletionSource<TNotification> completionSource,
        Func<TNotification, bool>? expr = null) where TNotification : NotificationMessage
            => NotificationObserver.WaitForMessageAsync(Id, TorrinixGraphClient, completionSource, expr);

    /// <summary>
    /// Same as the overload above, but uses a controller supplied by the caller, which the returned
    /// handle disposes.
    /// </summary>
    public ValueTask<IAsyncDisposable> WaitForNotificationAsync<TNotification>(
        VertexController controller,
        TaskCompletionSource<TNotification> completionSource,
        Func<TNotification, bool>? expr = null) where TNotification : NotificationMessage
            => NotificationObserver.WaitForMessageAsync(controller, Id, TorrinixGraphClient, completionSource, expr);

    /// <summary>
    /// Forwards every message unfiltered: there is no type check and no subscription context is
    /// registered.
    /// </summary>
    internal ValueTask<IAsyncDisposable> SubscribeAsync(AsyncObserver<IMessage> observer)
        => NotificationObserver.SubscribeAsync(Id, TorrinixGraphClient, observer);

    /// <summary>
    /// Used only by UpdateAsync; it reaches the controller through the client's Vertices indexer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private Task<VertexController> GetControllerAsync()
        => TorrinixGraphClient.Vertices[Id].Controller().GetAsync();

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("VertexRequest");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');

        return builder.ToString();
    }

    /// <summary>
    /// Prints no members, so ToString returns "VertexRequest { }".
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder) => false;

    public override int GetHashCode()
    {
        return (((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<ResourceAllocator<T>>.Default.GetHashCode(allocator!)) * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(id))
          * -1521134295) + EqualityComparer<TorrinixGraphClient?>.Default.GetHashCode(torrinixGraphClient!);
    }

    public virtual bool Equals(VertexRequest<T>? other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }
        // Comparing EqualityContract makes a derived record unequal to a base instance that has
        // the same field values.
        return other is not null && EqualityContract == other!.EqualityContract && EqualityComparer<ResourceAllocator<T>>.Default.Equals(allocator!, other.allocator!) && EqualityComparer<Guid>.Default.Equals(id, other.id) && EqualityComparer<TorrinixGraphClient?>.Default.Equals(torrinixGraphClient!, other.torrinixGraphClient!);
    }

    protected virtual Type EqualityContract => typeof(VertexRequest<T>);

    /// <summary>
    /// Copy constructor used by with expressions; it copies the id and shares the allocator and
    /// client references.
    /// </summary>
    protected VertexRequest(VertexRequest<T> original)
    {
        allocator = original.allocator;
        id = original.id;
        torrinixGraphClient = original.torrinixGraphClient;
    }

    /// <summary>
    /// The handle returned by every subscribe and wait method; it holds the controller and
    /// subscription so both are released together.
    /// </summary>
    private sealed class NotificationObserver : IAsyncDisposable
    {
        private readonly IAsyncDisposable vertexController;
        private readonly IAsyncDisposable subscription;

        private NotificationObserver(IAsyncDisposable vertexController, IAsyncDisposable subscription)
        {
            this.vertexController = vertexController;
            this.subscription = subscription;
        }

        public static async ValueTask<IAsyncDisposable> SubscribeAsync(Guid id, TorrinixGraphClient torrinixGraphClient, AsyncObserver<IMessage> observer)
        {
            // The controller is obtained here, so the handle that wraps it becomes its owner.
            var controller = await torrinixGraphClient.VertexContainer[id].Controller().GetAsync().ConfigureAwait(false);
            var subscription = await controller.SubscribeAsync(observer).ConfigureAwait(false);

            return new NotificationObserver(controller, subscription);
        }

        public static async ValueTask<IAsyncDisposable> SubscribeToMessagesAsync<TMessage>(Guid id, TorrinixGraphClient torrinixGraphClient, IAsyncObserver<TMessage> observer, bool isRewindable = false)
            where TMessage : Message
        {
            var controller = await torrinixGraphClient.VertexContainer[id].Controller().GetAsync().ConfigureAwait(false);

            return await SubscribeToMessagesAsync(controller, id, torrinixGraphClient, observer, isRewindable);
        }

        public static async ValueTask<IAsyncDisposable> SubscribeToMessagesAsync<TMessage>(VertexController controller, Guid id, TorrinixGraphClient torrinixGraphClient,
            IAsyncObserver<TMessage> observer, bool isRewindable = false)
            where TMessage : Message
        {
            // The subscription context for this id, with its rewind flag, is registered on the
            // client's context before the controller subscription is made.
            torrinixGraphClient.TorrinixContext.AddSubscriptionConext(id, isRewindable);

            var subscription = await controller.SubscribeAsync(new AsyncObserver<IMessage>(
                item =>
                {
                    // Messages of other types get a completed task and never reach the observer;
                    // errors and completion are passed straight through to it.
                    if (item is TMessage message)
                    {
                        return observer.OnNextAsync(message);
                    }
                    return Task.CompletedTask;
                }, observer.OnErrorAsync,
                observer.OnCompletedAsync)).ConfigureAwait(false);

            return new NotificationObserver(controller, subscription);
        }

        public static async ValueTask<IAsyncDisposable> WaitForMessageAsync<TMessage>(VertexController controller, Guid id, TorrinixGraphClient torrinixGraphClient,
            TaskCompletionSource<TMessage> completionSource,
            Func<TMessage, bool>? expr) where TMessage : Message
        {
            var subscription = await controller.SubscribeAsync(new AsyncObserver<IMessage>(
                item =>
                {
                    if (item is TMessage message)
                    {
                        // A null predicate counts as a match, so any message of type TMessage
                        // qualifies.
                        if (expr?.Invoke(message) ?? true)
                        {
                            // Only the first matching message completes the source; later ones
                            // are ignored, while an error after a match raises inside the
                            // callback; the subscription stays open until the returned object is
                            // disposed.
                            completionSource.TrySetResult(message);
                        }
                    }
                    return Task.CompletedTask;
                },
                ex =>
                {
                    completionSource.SetException(ex);
                    return Task.CompletedTask;
                },
                () =>
                {
                    // Completion of the stream faults the source with NotImplementedException, so
                    // a waiter that saw no match gets an exception instead of waiting forever.
                    completionSource.SetException(new NotImplementedException());
                    return Task.CompletedTask;
                })).ConfigureAwait(false);

            return new NotificationObserver(controller, subscription);
        }

        public static async ValueTask<IAsyncDisposable> WaitForMessageAsync<TMessage>(Guid id, TorrinixGraphClient torrinixGraphClient,
            TaskCompletionSource<TMessage> completionSource,
            Func<TMessage, bool>? expr) where TMessage : Message
        {
            var controller = await torrinixGraphClient.VertexContainer[id].Controller().GetAsync().ConfigureAwait(false);
            return await WaitForMessageAsync(controller, id, torrinixGraphClient, completionSource, expr);
        }

        public async ValueTask DisposeAsync()
        {
            // The subscription is released before the controller it was taken from, so it never
            // outlives that controller.
            await subscription.DisposeAsync().ConfigureAwait(false);
            await vertexController.DisposeAsync().ConfigureAwait(false);
        }
    }
}
