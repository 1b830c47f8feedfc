/*
 * A vertex that, once bound to a graph client scope, answers request messages and publishes
 * notifications about them. BindAsync must finish first, because Context, TorrinixGraphClient,
 * NotifyAsync and SubscribeAsync all go through Scope, which throws while unbound. OnRequestAsync
 * finds a handler method by reflection. DispatchAsync turns it into a typed delegate with a
 * matching error handler and passes both to HandleRequestAsync. That method checks target actor,
 * session and caller scope, runs the handler, saves messages and notifies subscribers, turning
 * failures into error responses. Nested builders give indexed access to a controller by id.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Text;
using System.Text.Json;
using static System.Guard;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Authentication;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Vertices;

public abstract record VertexController : Vertex, IAsyncDisposable, ITelemetryType, IAsyncObservable<IMessage>
{
    public const string StreamNamespace = "IMessage";

    /// <summary>
    /// Null until BindAsync assigns it; the copy constructor passes the same reference on, so
    /// `with` copies share one scope.
    /// </summary>
    private TorrinixGraphClient.Scope? scope;

    protected VertexController(JsonElement json) : base(json)
    {
    }

    internal TorrinixGraphClient TorrinixGraphClient => Scope;
    public TorrinixContext Context => Scope.TorrinixContext;

    /// <summary>
    /// Throws until BindAsync has assigned a scope, so Context, TorrinixGraphClient, NotifyAsync and
    /// SubscribeAsync all require a bound vertex.
    /// </summary>
    private TorrinixGraphClient.Scope Scope => Verify.IsNotNull(scope, nameof(Scope));

    /// <summary>
    /// An unbound controller has nothing to release; a bound one disposes the scope object it
    /// references, which copies of this record reference too.
    /// </summary>
    public virtual async ValueTask DisposeAsync()
    {
        if (scope != null)
        {
            await scope.DisposeAsync().ConfigureAwait(false);
        }

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns this so callers can chain; the scope comes from the client, which receives this
    /// vertex.
    /// </summary>
    protected internal virtual async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken)
    {
        scope = await torrinixGraphClient.CreateScopeAsync(this, cancellationToken).ConfigureAwait(false);

        return this;
    }

    /// <summary>Notifies any <see cref="TorrinixGraphClient">client</see> subscriber about the specified notification <paramref name="message" />.</summary>
    internal Task NotifyAsync(NotificationMessage message) => Scope.Stream.OnNextAsync(message);

    public ValueTask<IAsyncDisposable> SubscribeAsync(IAsyncObserver<IMessage> observer, Expression<Func<IMessage, bool>>? predicate = null) =>
        Scope.Observable.SubscribeAsync(observer, predicate);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal bool HasScope(string scope) => Context.Scopes.Any(s => s == scope);
    internal virtual async Task<TResponse> HandleRequestAsync<TRequest, TResponse>(TRequest request, RequestHandler<TRequest, TResponse> handler,
        RequestErrorHandler<TRequest, TResponse> errorHandler, CancellationToken cancellationToken)
        where TRequest : RequestMessage where TResponse : ResponseMessage
    {
        using var operation = Telemetry.Telemetry.TrackRequestMessage(this, request);

        try
        {
            // These checks run inside the try, so a failure here is answered through errorHandler
            // like any other.
            Throw.ArgumentNullException(request == null, nameof(request));
            Throw.ArgumentNullException(handler == null, nameof(handler));

            request.Validate();

            // All three must hold: the request targets this vertex's Id, its CorrelationId matches
            // the connected session, and the caller holds a scope named after request.Type. Any
            // miss falls through to the AuthenticationException below.
            if (request.ActorId == Id && Context.ConnectedResponse.Id == request.CorrelationId && HasScope(request.Type))
            {
                // Requests from the graph client are answered directly, with nothing saved and no
                // notification sent.
                if (request.Source is RequestSource.TorrinixGraphClient)
                {
                    var proxyRequest = await handler(request, cancellationToken).ConfigureAwait(false);

                    operation.TrackResponse(proxyRequest);

                    return proxyRequest;
                }

                // In a server context both the request and the response are saved without
                // filtering, and subscribers are notified.
                if (TorrinixGraphClient.TorrinixContext.IsServerContext && request.Source is not RequestSource.TorrinixGraphClient)
                {
                    await SaveMessageAsync(request, cancellationToken).ConfigureAwait(false);

                    var response = await handler(request, cancellationToken).ConfigureAwait(false);

                    operation.TrackResponse(response);

                    await SaveMessageAsync(response, cancellationToken).ConfigureAwait(false);
                    await NotifyAsync(request.ToNotification(response, request.ActorId)).ConfigureAwait(false);

                    return response;
                }

                // Outside a server context only messages accepted by IsMessageToSave are stored,
                // but the notification is still sent.
                await SaveMessageAsync(request, cancellationToken, IsMessageToSave).ConfigureAwait(false);

                var responseMessage = await handler(request, cancellationToken).ConfigureAwait(false);

                operation.TrackResponse(responseMessage);

                await SaveMessageAsync(responseMessage, cancellationToken, IsMessageToSave).ConfigureAwait(false);
                await NotifyAsync(request.ToNotification(responseMessage, request.ActorId)).ConfigureAwait(false);

                return responseMessage;
            }

            throw new AuthenticationException(InvalidCallerDescription());
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);

            // The error handler builds the reply; the one from DispatchAsync throws when the
            // response type has no ForException, and that exception leaves this catch for
            // OnRequestAsync to answer.
            var errorResponseMessage = errorHandler(request, RequestException.FromException(exception));

            await NotifyAsync(request.ToNotification(errorResponseMessage, request.ActorId)).ConfigureAwait(false);

            return errorResponseMessage;
        }

        // Tests in the same order as the guard above, so the message names the first check that
        // failed.
        string InvalidCallerDescription()
        {
            if (request.ActorId != Id) return "Invalid Target Actor.";

            if (Context.ConnectedResponse.Id != request.CorrelationId) return "Invalid Session Correlation.";

            return $"Required scope: '{request.Type}' not assigned to caller.";
        }
    }
    /// <summary>
    /// Runs a request that arrived as a message through this controller's handler for its type: the
    /// instance method (of this type or a base) taking (TRequest, CancellationToken) and returning
    /// ValueTask&lt;TResponse&gt;, by way of <see cref="HandleRequestAsync{TRequest,TResponse}"/>. A request
    /// with no handler, or a failure no handler answers, gives an <see cref="ErrorResponseMessage"/>.
    /// </summary>
    public virtual async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage, CancellationToken cancellationToken)
    {
        try
        {
            var handler = FindRequestHandler(GetType(), requestMessage.GetType());

            if (handler is null)
            {
                // The error names request.Type, so the caller can see which request type has no
                // handler.
                return ErrorResponseMessage.ForException(requestMessage, RequestException.NotImplemented(requestMessage.Type));
            }

            // Closes DispatchAsync over the runtime request type and the handler's result type.
            // For example, OnUpdateAsync returns ValueTask<BooleanResponseMessage>, so an
            // UpdateVertexRequestMessage runs DispatchAsync<UpdateVertexRequestMessage,
            // BooleanResponseMessage>.
            var dispatch = DispatchMethod.MakeGenericMethod(requestMessage.GetType(), handler.ReturnType.GetGenericArguments()[0]);

            // The cast holds for every closing, because DispatchAsync always returns
            // ValueTask<ResponseMessage>.
            return await ((ValueTask<ResponseMessage>)dispatch.Invoke(this, [requestMessage, handler, cancellationToken])!).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            // Exceptions raised by Invoke itself arrive wrapped in TargetInvocationException; the
            // inner one is reported so the error describes the real failure.
            return ErrorResponseMessage.ForException(requestMessage, RequestException.FromException(e is System.Reflection.TargetInvocationException { InnerException: { } inner } ? inner : e));
        }
    }

    /// <summary>
    /// Looked up once per process and closed per request in OnRequestAsync.
    /// </summary>
    private static readonly System.Reflection.MethodInfo DispatchMethod =
        typeof(VertexController).GetMethod(nameof(DispatchAsync), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!;

    private async ValueTask<ResponseMessage> DispatchAsync<TRequest, TResponse>(TRequest request, System.Reflection.MethodInfo handler, CancellationToken cancellationToken)
        where TRequest : RequestMessage where TResponse : ResponseMessage
    {
        // The response type's own ForException(request, exception) answers failures; without one
        // the failure is rethrown and answered by OnRequestAsync.
        var forException = typeof(TResponse).GetMethod("ForException", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static,
            [typeof(TRequest), typeof(RequestException)]);

        // CreateDelegate binds the handler to this instance and throws if its signature does not
        // fit the delegate type. That exception faults this task, and OnRequestAsync answers it.
        return await HandleRequestAsync<TRequest, TResponse>(request,
            handler.CreateDelegate<RequestHandler<TRequest, TResponse>>(this),
            (r, e) => forException?.Invoke(null, [r, e]) as TResponse ?? throw e,
            cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Walks from the runtime type up through its base types, and DeclaredOnly makes each level
    /// consider only its own methods, so a derived class's handler wins over a base one. The first
    /// parameter must be exactly the request type, so a method taking a base request type is not
    /// matched.
    /// </summary>
    private static System.Reflection.MethodInfo? FindRequestHandler(Type controllerType, Type requestType)
    {
        for (var type = controllerType; type is not null; type = type.BaseType)
        {
            var handlers = type.GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)
                .Where(m => m.GetParameters() is [{ } request, { } token]
                    && request.ParameterType == requestType
                    && token.ParameterType == typeof(CancellationToken)
                    && m.ReturnType.IsGenericType
                    && m.ReturnType.GetGenericTypeDefinition() == typeof(ValueTask<>)
                    && typeof(ResponseMessage).IsAssignableFrom(m.ReturnType.GetGenericArguments()[0])).ToList();

            // Where a type declares two handlers for one request (an older one kept beside it), the one answering with
            // the request's own response type (XRequestMessage, XResponseMessage) is the one its request builders use.
            var handler = handlers.FirstOrDefault(m => m.ReturnType.GetGenericArguments()[0].Name == requestType.Name.Replace("RequestMessage", "ResponseMessage"))
                ?? handlers.FirstOrDefault();

            // Trace: for UpdateVertexRequestMessage the preferred name is
            // UpdateVertexResponseMessage, and OnUpdateAsync returns BooleanResponseMessage, so it
            // is chosen only through the fallback. A type with no candidates lets the loop go on
            // to its base.
            if (handler is not null)
            {
                return handler;
            }
        }

        return null;
    }

    /// <summary>
    /// Found by FindRequestHandler because its parameters and
    /// ValueTask&lt;BooleanResponseMessage&gt; result fit the pattern, and NonPublic lookup covers
    /// protected internal. Changing Id or Type is refused. The payload must be a Vertex, or Verify
    /// throws. Failures come back as an error BooleanResponseMessage rather than an exception.
    /// </summary>
    protected internal virtual async ValueTask<BooleanResponseMessage> OnUpdateAsync(UpdateVertexRequestMessage updateVertexRequestMessage, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<VertexController>();

        try
        {
            Throw.InvalidOperationException(updateVertexRequestMessage.Request.Id != Id, "The vertex Id cannot be modified");
            Throw.InvalidOperationException(updateVertexRequestMessage.Request.Type != Type, "The vertex type cannot be modified");

            var result = await TorrinixGraphClient.TorrinixGraph.UpdateVertexAsync(Verify.IsNotNull(updateVertexRequestMessage.Request as Vertex, nameof(Vertex)), cancellationToken);

            return new BooleanResponseMessage(updateVertexRequestMessage, result);
        }
        catch (Exception e)
        {
            return BooleanResponseMessage.ForException(updateVertexRequestMessage, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Without a filter every message is saved; with one, only messages it accepts.
    /// </summary>
    private async Task SaveMessageAsync(Message message, CancellationToken cancellationToken, Func<Message, bool>? filter = null)
    {
        if (filter != null)
        {
            if (filter(message))
            {
                await TorrinixGraphClient.Messages.SaveAsync(message, cancellationToken).ConfigureAwait(false);
            }
        }
        else
        {
            await TorrinixGraphClient.Messages.SaveAsync(message, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Compares the message's type discriminator against a fixed list of five request types.
    /// Anything else, including a response whose Type is not on the list, is not stored outside a
    /// server context.
    /// </summary>
    private static bool IsMessageToSave(Message message)
    {
        if (
            message.Type == GraphTypeExtensions.DiscriminatorForType<SelmelixTransactionEventRequestMessage>() ||
            message.Type == GraphTypeExtensions.DiscriminatorForType<SelmelixSolarForecastResultRequestMessage>() ||
            message.Type == GraphTypeExtensions.DiscriminatorForType<SelmelixEvAvailabilityForecastResultRequestMessage>() ||
            message.Type == GraphTypeExtensions.DiscriminatorForType<SelmelixLoadForecastResultRequestMessage>() ||
            message.Type == GraphTypeExtensions.DiscriminatorForType<UpdateFirmwareRequestMessage>()
            )
        {
            return true;
        }

        return false;
    }

    #region Overrides of Vertex

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("VertexController");
        builder.Append(" { ");

        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        // Reads Context through Scope, so printing a controller needs it to be bound.
        builder.Append("Context = ");
        builder.Append(Context);

        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Mixes the base hash with the scope's hash, so copies sharing one scope hash alike.
        return base.GetHashCode() * -1521134295 + EqualityComparer<TorrinixGraphClient.Scope>.Default.GetHashCode(scope);
    }

    #endregion

    #region Implementation of IEquatable<VertexController>

    /// <inheritdoc />
    public virtual bool Equals(VertexController? other)
    {
        // Besides base equality the two must hold equal scopes. Copies made with `with` share a
        // scope, so they compare equal when their other members do.
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<TorrinixGraphClient.Scope>.Default.Equals(scope, other.scope);
    }

    #endregion

    /// <summary>
    /// Used by `with`; the scope reference is shared, not recreated.
    /// </summary>
    protected VertexController(VertexController original) : base(original)
    {
        scope = original.scope;
    }

    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Each access builds a new RequestBuilder for the id; nothing is fetched until one of its
        /// requests runs.
        /// </summary>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);
    }

    public sealed record RequestBuilder : VertexRequestBuilder
    {
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
        {
        }

        /// <summary>
        /// Request reads the entity as a plain Vertex, while the internal Controller reads it as a
        /// VertexController through a different serializer entry.
        /// </summary>
        public EntityRequest<Vertex> Request() => new(ControllerId, TorrinixGraphClient, VertexJsonSerializer.GetVertex);
        internal EntityRequest<VertexController> Controller() => new(ControllerId, TorrinixGraphClient, VertexJsonSerializer.GetVertexController);

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new StringBuilder();

            builder.Append("RequestBuilder");
            builder.Append(" { ");

            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');

            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(RequestBuilder? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        private RequestBuilder(RequestBuilder original) : base(original)
        {
        }

        /// <summary>
        /// Typed request for one vertex by id; the allocator given by RequestBuilder decides which
        /// vertex type the result becomes.
        /// </summary>
        public record EntityRequest<T> : VertexRequest<T> where T : Vertex, IVertex
        {
            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <inheritdoc />
            public override string ToString()
            {
                var builder = new StringBuilder();

                builder.Append("EntityRequest");
                builder.Append(" { ");

                if (PrintMembers(builder))
                {
                    builder.Append(' ');
                }

                builder.Append('}');

                return builder.ToString();
            }

            /// <inheritdoc />
            protected override bool PrintMembers(StringBuilder builder)
            {
                return base.PrintMembers(builder);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <inheritdoc />
            public virtual bool Equals(EntityRequest<T>? other)
            {
                return ReferenceEquals(this, other) || base.Equals(other);
            }

            protected EntityRequest(EntityRequest<T> original) : base(original)
            {
            }
        }
    }
}
