/*
 * Gives a platform client one shared MessageWebSocketStream that carries graph resource-token
 * requests, forwarded inner requests and per-vertex stream traffic. CreateScopeAsync hands out
 * ScopedTorrinixContext instances and only works once the connect response has succeeded. When it
 * is given a vertex, the scope is bound to an AggregateAsyncStream that is looked up or created
 * under AsyncLock, stored by vertex id and shared by reference count. The principal is fetched
 * through the graph client on first use and then cached. Disposal closes any open streams first,
 * then the socket, then the base context.
 */
using System.Net.WebSockets;
using Torrinix.Authentication;
using Torrinix.Client.Configuration;
using Torrinix.Client.Graph;
using Torrinix.Client.Streams;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Streams;
using Torrinix.Telemetry;
using Microsoft.Extensions.Logging;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Responses;

namespace Torrinix.Client.Authentication;

using Telemetry = Torrinix.Telemetry.Telemetry;

/// <summary>
/// The <see cref="TorrinixContext"/> for platform clients.
/// </summary>
public abstract class TorrinixClientContext : TorrinixContext, IRequestForwarder, ITelemetryType
{
    /// <summary>
    /// Stays null until the first GetTorrinixPrincipalAsync call and holds the fetched principal
    /// after that.
    /// </summary>
    [AllowNull] private TorrinixPrincipal principal;
    /// <summary>
    /// Holds vertex id to stream entries, read and written inside AsyncLock in
    /// GetOrAddAsyncStreamAsync; an entry marked Disposed is replaced on the next request for that
    /// vertex.
    /// </summary>
    private readonly Dictionary<Guid, AggregateAsyncStream> asyncStreams = new();
    /// <summary>
    /// Nested AggregateAsyncStream instances reach this socket through their context, so every
    /// stream, token request and forwarded request shares one connection.
    /// </summary>
    private readonly MessageWebSocketStream webSocketStream;

    /// <summary>
    /// Initializes a new instance of the <see cref="TorrinixClientContext"/> class.
    /// </summary>
    /// <param name="services">The services.</param>
    /// <param name="loggerFactory">The <see cref="ILoggerFactory"/> instance.</param>
    /// <param name="torrinixOptions">The <see cref="TorrinixClientOptions"/> instance.</param>
    /// <param name="cosmosClient">The <see cref="CosmosRestClient"/> instance.</param>
    /// <param name="accountId">The account identifier.</param>
    /// <param name="webSocketStream">The <see cref="MessageWebSocketStream"/>.</param>
    /// <param name="connectedResponse">the <see cref="ConnectedResponseMessage"/> instance.</param>
    protected TorrinixClientContext(IServiceProvider services, ILoggerFactory loggerFactory, TorrinixClientOptions torrinixOptions, CosmosRestClient cosmosClient, Guid accountId, MessageWebSocketStream webSocketStream, ConnectedResponseMessage connectedResponse) : base(services, loggerFactory, accountId, connectedResponse.Result.TenantId)
    {
        TorrinixOptions = torrinixOptions;
        TorrinixGraphClient = new TorrinixRestGraphClient(this, cosmosClient, loggerFactory);
        ConnectedResponse = connectedResponse;
        // Registers the context as the IRequestForwarder and the socket as a service through
        // TryAddService, so they can be resolved from this context.
        this.TryAddService<IRequestForwarder>(this);
        this.TryAddService<MessageWebSocketStream>(webSocketStream);
        this.webSocketStream = webSocketStream;
        HostName = torrinixOptions.HostName;
    }

    /// <inheritdoc />
    public override ConnectedResponseMessage ConnectedResponse { get; }

    /// <summary>
    /// Gets the <see cref="TorrinixGraphClient"/>.
    /// </summary>
    protected internal TorrinixGraphClient TorrinixGraphClient { get; }

    /// <summary>
    /// Gets the <see cref="TorrinixClientOptions"/>.
    /// </summary>
    protected internal TorrinixClientOptions TorrinixOptions { get; }

    /// <inheritdoc />
    protected override string HostName { get; }

    /// <inheritdoc />
    public override async Task<TorrinixContext> CreateScopeAsync(VertexController? vertex, CancellationToken cancellationToken = default)
    {
        // The catch below records any exception on this operation and rethrows it, including the
        // InvalidOperationException thrown for a failed connect.
        using var operation = Telemetry.TrackOperation<TorrinixClientContext>();

        try
        {
            // A scope can only be created after a successful connect; any other result reaches the
            // throw at the end of the try.
            if (ConnectedResponse.Succeeded())
            {
                if (vertex != null)
                {
                    // The vertex id is the dictionary key, and the vertex's runtime type name goes
                    // into the stream request; the scope then carries the stream's own connect
                    // response rather than this context's.
                    var stream = await GetOrAddAsyncStreamAsync(vertex.Id, vertex.GetType().Name, cancellationToken).ConfigureAwait(false);
                    var scope = new ScopedTorrinixContext(this, stream.ConnectedResponse);
                    scope.TryAddService<IAsyncStreamProvider>(stream);
                    return scope;
                }

                // With no vertex, the scope reuses this context's connect response and gets no
                // stream provider.
                return new ScopedTorrinixContext(this, ConnectedResponse);
            }

            throw new InvalidOperationException();
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            throw;
        }
    }

    /// <inheritdoc />
    public override async ValueTask<TorrinixPrincipal> GetTorrinixPrincipalAsync()
    {
        // The first call loads the principal for AccountId through the graph client, and later
        // calls return the cached value.
        principal ??= await TorrinixGraphClient.Principals[AccountId].Request().GetAsync().ConfigureAwait(false);
        return principal;
    }

    #region IRequestForwarder

    async Task<TResponse> IRequestForwarder.NextAsync<TRequest, TResponse>(TRequest request, TimeSpan? timeout, CancellationToken cancellationToken)
    {
        // The request must be a RequestMessage for the cast to work; `with` sends a copy marked
        // RequestSource.Inner and leaves the caller's request unchanged.
        return await webSocketStream.SendMessageAsync<TResponse>((RequestMessage)request with { Source = RequestSource.Inner }, timeout, cancellationToken).ConfigureAwait(false);
    }

    #endregion IRequestForwarder

    #region Graph Requests

    /// <summary>
    /// Each of these helpers builds a typed token request with the matching base builder and sends
    /// it through AcquireGraphTokenAsync; the query helper passes the query before the partition to
    /// its builder.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Task<ResourceTokenResponseMessage> DeleteRequestMessageAsync(GraphContainer container, string partition, Guid resourceId) => AcquireGraphTokenAsync(DeleteRequestMessage(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Task<ResourceTokenResponseMessage> ExistsRequestMessageAsync(GraphContainer container, string partition, Guid resourceId) => AcquireGraphTokenAsync(ExistsRequestMessage(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Task<ResourceTokenResponseMessage> GetRequestMessageAsync(GraphContainer container, string partition, Guid resourceId) => AcquireGraphTokenAsync(GetRequestMessage(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Task<ResourceTokenResponseMessage> PatchRequestMessageAsync(GraphContainer container, string partition, Guid resourceId) => AcquireGraphTokenAsync(PatchRequestMessage(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Task<ResourceTokenResponseMessage> PostRequestMessageAsync(GraphContainer container, string partition) => AcquireGraphTokenAsync(PostRequestMessage(container, partition));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Task<ResourceTokenResponseMessage> PutRequestMessageAsync(GraphContainer container, string partition, Guid resourceId) => AcquireGraphTokenAsync(PutRequestMessage(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal Task<ResourceTokenResponseMessage> QueryRequestMessageAsync(GraphContainer container, string partition, IQuerySpec query) => AcquireGraphTokenAsync(QueryRequestMessage(container, query, partition));

    /// <summary>
    /// Traces every outcome for the request's actor: "Okay" or the error status code on a reply, or
    /// the exception message at Error level before rethrowing.
    /// </summary>
    async Task<ResourceTokenResponseMessage> AcquireGraphTokenAsync<T>(GraphTokenRequestMessage<T> item) where T : IGraphTokenRequest
    {
        try
        {
            var result = await webSocketStream.SendMessageAsync<ResourceTokenResponseMessage>(item);
            Telemetry.TrackTrace($"ResourceToken for Actor: {item.ActorId}, Request: {item.Request}. Response: '{DebugString<T>(result)}'");
            return result;
        }
        catch (Exception err)
        {
            Telemetry.TrackTrace($"ResourceToken for Actor: {item.ActorId}, Request: {item.Request}. Response: '{err.Message}'", TorrinixLogLevel.Error);
            throw;
        }
    }

    #endregion Graph Requests

    /// <inheritdoc />
    protected override async ValueTask DisposeAsync(bool disposing)
    {
        // Each DisposeAsync call drops one reference, so a stream that still holds extra
        // references from AddRef is not closed by this loop.
        foreach (var observable in asyncStreams.Values)
        {
            if (!observable.Disposed)
            {
                await observable.DisposeAsync().ConfigureAwait(false);
            }
        }
        // The socket is disposed after the streams because closing a stream sends an unsubscribe
        // message over this socket.
        await webSocketStream.DisposeAsync().ConfigureAwait(false);
        await base.DisposeAsync(disposing).ConfigureAwait(false);
    }

    private protected async Task<AggregateAsyncStream> GetOrAddAsyncStreamAsync(Guid vertexId, string vertexType, CancellationToken cancellationToken)
    {
        // Serialises lookup and creation, so two callers asking for the same vertex share one
        // stream instead of opening two.
        await AsyncLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            if (asyncStreams.TryGetValue(vertexId, out var observable))
            {
                if (!observable.Disposed)
                {
                    // Each caller that receives the stream gets its own reference and must dispose
                    // it once.
                    return observable.AddRef();
                }
                // A stream whose count reached zero cannot be reused, so its entry is dropped and
                // a new stream is requested below.
                asyncStreams.Remove(vertexId); // remove the disposed stream => reacquire
            }

            async Task<AggregateAsyncStream> InnerAsync(Guid vertexId, string vertexType)
            {
                // The same builder is called with false, and only the actor id, when the stream is
                // torn down.
                var request = GetStreamRequestMessage(vertexId, vertexType, true);
                Telemetry.TrackTrace($"TorrinixClientContext: Getting the stream {vertexId}, {vertexType}, actor {ConnectedResponse?.ActorId}");
                var response = await webSocketStream.SendMessageAsync<ConnectedResponseMessage>(request, cancellationToken: cancellationToken).ConfigureAwait(false);
                // The new stream starts with a reference count of 1 for this caller.
                return new AggregateAsyncStream(this, response);
            }

            var result = await InnerAsync(vertexId, vertexType).ConfigureAwait(false);

            // Runs only if InnerAsync succeeded; on failure nothing is stored, and the finally
            // block still releases the lock.
            asyncStreams.Add(vertexId, result);
            return result;
        }
        finally
        {
            // Release is skipped once the lock has been disposed.
            if (!AsyncLock.IsDisposed)
            {
                AsyncLock.Release();
            }
        }
    }

    /// <summary>
    /// Reduces a token reply to "Okay" or the error status code for trace text.
    /// </summary>
    internal static string DebugString<T>(ResourceTokenResponseMessage result) where T : IGraphTokenRequest => result.Succeeded() ? "Okay" : result.Error.StatusCode.ToString();

    /// <summary>
    /// An in process <see cref="IAsyncStream{T}"/> backed by <see cref="MessageWebSocketStream"/>.
    /// </summary>
    protected class AggregateAsyncStream : IAsyncStream<IMessage>, IAsyncStreamProvider
    {
        /// <summary>
        /// Copied from the connect response and used to filter incoming socket messages and to key
        /// the subscription context.
        /// </summary>
        private readonly Guid actorId;
        private readonly TorrinixClientContext context;
        private readonly IAsyncStream<IMessage> innerStream;
        private readonly AsyncObservable<IMessage> observer;
        /// <summary>
        /// Starts at 1 and changes only through Interlocked, because AddRef and DisposeAsync can
        /// run on different threads.
        /// </summary>
        private int refCount;

        internal AggregateAsyncStream(TorrinixClientContext context, ConnectedResponseMessage response)
        {
            refCount = 1;
            this.context = context;
            ConnectedResponse = response;
            innerStream = context.webSocketStream;
            actorId = response.ActorId;
            // Passes on only socket messages whose ActorId matches this stream's actor and hooks
            // the subscribe and unsubscribe callbacks.
            observer = new(
                context.webSocketStream,
                i => i.ActorId == actorId,
                onSubscribing: OnSubscribingAsync,
                onUnsubscribing: OnUnsubscribingAsync);
        }

        internal ConnectedResponseMessage ConnectedResponse { get; }
        internal bool Disposed { get; private set; }

        /// <inheritdoc/>
        public ValueTask<IAsyncStream<T>> AcquireStreamAsync<T>(Guid id)
        {
            // Only this stream's own actor id is accepted; the mismatch condition is passed to
            // Guard.
            Guard.Throw.ArgumentException(id != ConnectedResponse.ActorId, nameof(id));

            // Succeeds only when this instance implements IAsyncStream<T>, as it does for
            // IMessage; any other T throws with the type name.
            if (this is IAsyncStream<T> target)
            {
                return new(target);
            }

            throw new ArgumentException(typeof(T).Name);
        }

        /// <inheritdoc/>
        public async ValueTask DisposeAsync()
        {
            // Calls made after teardown return at once without changing the count.
            if (Disposed)
            {
                return;
            }

            // Example: a stream created once and given to two more callers through AddRef has a
            // count of 3, and only the third DisposeAsync brings it to 0 and tears it down.
            if (Interlocked.Decrement(ref refCount) == 0)
            {
                // Set before the close message is sent, so GetOrAddAsyncStreamAsync replaces this
                // entry instead of adding a reference to it.
                Disposed = true;
                using var operation = Telemetry.TrackOperation<TorrinixClientContext>();
                try
                {
                    Telemetry.TrackTrace($"TorrinixClientContext: disposing the stream {ConnectedResponse.ActorId}");
                    // A failed close request is only recorded; the observer is still disposed
                    // afterwards.
                    await context.webSocketStream.SendMessageAsync<BooleanResponseMessage>(context.GetStreamRequestMessage(ConnectedResponse.ActorId, false)).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                }
                await observer.DisposeAsync().ConfigureAwait(false);
            }
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc/>
        public Task OnCompletedAsync() => Task.CompletedTask;

        /// <inheritdoc/>
        public Task OnErrorAsync(Exception ex) => Task.CompletedTask;

        /// <inheritdoc/>
        public Task OnNextAsync(IMessage item) => innerStream.OnNextAsync(item);

        /// <inheritdoc/>
        public async ValueTask<IAsyncDisposable> SubscribeAsync(IAsyncObserver<IMessage> observer, Expression<Func<IMessage, bool>>? predicate = null)
        {
            // The local subscription is made first, then the server subscription; if the server
            // refuses or the call fails, the actor's subscription context is removed and the call
            // throws.
            var result = await this.observer.SubscribeAsync(observer, predicate);
            if (!await SubscribeAsync())
            {
                context.RemoveSusbscriptionContext(actorId);
                throw new InvalidOperationException($"Unable to subscribe to the actor {actorId}");
            }
            return result;
        }

        /// <summary>
        /// Increments the reference count.
        /// </summary>
        /// <returns>The instance of <see cref="AggregateAsyncStream"/>.</returns>
        internal AggregateAsyncStream AddRef()
        {
            // The new count is not needed; only the increment matters.
            _ = Interlocked.Increment(ref refCount);
            return this;
        }

        /// <summary>
        /// Lets every local subscription through without a server call; the server subscribe
        /// happens in SubscribeAsync.
        /// </summary>
        private ValueTask<bool> OnSubscribingAsync() => ValueTask.FromResult(true);

        private async ValueTask OnUnsubscribingAsync()
        {
            using var operation = Telemetry.TrackOperation<TorrinixClientContext>();
            try
            {
                // The subscription context is removed before the unsubscribe message is sent, and
                // any failure here is recorded, not rethrown.
                context.RemoveSusbscriptionContext(actorId);
                await context.webSocketStream.SendMessageAsync<BooleanResponseMessage>(SubscribeToStreamRequestMessage(false)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                operation.TrackException(ex);
            }
        }

        /// <summary>
        /// Targets the stream's own actor; isRewindable stays null unless a caller supplies it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private SubscribeToStreamRequestMessage SubscribeToStreamRequestMessage(bool subscribe, bool? isRewindable = default) => new(ConnectedResponse, ConnectedResponse.ActorId, new SubscribeToStreamRequest(subscribe, isRewindable));

        async Task<bool> SubscribeAsync()
        {
            using var operation = Telemetry.TrackOperation<TorrinixClientContext>();
            try
            {
                // Passes the rewindable flag from the actor's subscription context, or null if
                // there is none, and returns the server's boolean result.
                return (await context.webSocketStream.SendMessageAsync<BooleanResponseMessage>(SubscribeToStreamRequestMessage(true, context.GetSubscriptionContext(actorId)?.IsRewindable)).ConfigureAwait(false)).Result;
            }
            catch (Exception ex)
            {
                operation.TrackException(ex);
            }
            // Reached only when the send threw, so a transport failure reads as a refused
            // subscription.
            return false;
        }
    }
}
