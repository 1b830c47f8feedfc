/*
 * Abstract per-account, per-tenant context that derived classes complete with a connection
 * response, token acquisition and principal lookup. It serves services by checking its own
 * type-keyed feature map before the wrapped provider, and disposes those features when it is
 * disposed. Protected helpers build request messages that carry the connected response and actor
 * id. A Graph client is created once and asks for a fresh token on each request, and the
 * principal's directory object is fetched once and cached. The nested scoped context wraps another
 * context with a different connected response and tenant, forwards identity and token calls to it,
 * and uses it as its service provider.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Principals.Groups;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Principals.Users;
using Microsoft.Extensions.Logging;
using GuardServiceExtensions = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions;
using Microsoft.Graph;
using Microsoft.Graph.Models;

namespace Torrinix.Authentication;

public abstract class TorrinixContext:
    IAsyncDisposable,
    IServiceProvider
{
    /// <summary>
    /// Wrapped provider used after the feature map misses; for a scoped context this is the inner
    /// context, so lookups fall through to that context's features and then its own provider.
    /// </summary>
    private readonly IServiceProvider services;
    /// <summary>
    /// Subscription contexts keyed by actor id; the concurrent map lets entries be added and
    /// removed from different threads.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, ISubscriptionContext> subscriptions = new();
    /// <summary>
    /// Per-context services keyed by the exact type they were added under; consulted before the
    /// wrapped provider and disposed in DisposeAsync(bool).
    /// </summary>
    private readonly ConcurrentDictionary<Type, object> features = new();
    /// <summary>
    /// Filled on the first GetDirectoryObjectAsync call and never cleared, so later calls return
    /// the same object.
    /// </summary>
    private DirectoryObject? directoryObject;
    private bool disposed = false;
    /// <summary>
    /// Created on the first GetGraphServiceClientAsync call; the scopes from that call stay in use
    /// for the client's lifetime.
    /// </summary>
    private GraphServiceClient? graphServiceClient;

    /// <summary>
    /// Single-count semaphore that derived classes can use as an async lock; it is released in
    /// DisposeAsync(bool).
    /// </summary>
    protected SemaphoreSlimExt AsyncLock { get; } = new(1);

    protected TorrinixContext(
        IServiceProvider services,
        ILoggerFactory loggerFactory,
        Guid accountId,
        Guid tenantId)
    {
        this.services = services;
        TenantId = tenantId;
        AccountId = accountId;
        LoggerFactory = loggerFactory;
        // GetType() gives the runtime type, so log entries use the derived class's name as the
        // category.
        Logger = LoggerFactory.CreateLogger(GetType());
    }

    /// <summary>
    /// Used only by the scoped context: the inner context becomes the service provider, and the
    /// logger factory and account id are taken from it, while the tenant is the one given here.
    /// </summary>
    private TorrinixContext(
        TorrinixContext inner,
        Guid tenantId)
    {
        services = inner;
        AccountId = inner.AccountId;
        TenantId = tenantId;
        LoggerFactory = inner.LoggerFactory;
        Logger = inner.LoggerFactory.CreateLogger(GetType());
    }

    /// <summary>
    /// Executing AccountId
    /// </summary>
    public Guid AccountId { get; }

    /// <summary>
    /// PrincipalId
    /// </summary>
    public virtual Guid PrincipalId => AccountId;

    /// <summary>
    /// Connected Response Message
    /// </summary>
    public abstract ConnectedResponseMessage ConnectedResponse { get; }

    /// <summary>
    /// Gets the Roles
    /// </summary>
    public IReadOnlyList<RoleQualifier> Roles => ConnectedResponse.Result.Roles;

    /// <summary>
    /// Gets the Scopes
    /// </summary>
    public IReadOnlyList<string> Scopes => ConnectedResponse.Result.Scopes;

    /// <summary>
    /// Executing TenantId
    /// </summary>
    public virtual Guid TenantId { get; }

    /// <summary>
    /// Indicates whether this is a server context (Not associated with a client application)
    /// </summary>
    public virtual bool IsServerContext { get; }

    /// <summary>
    /// Torrinix Application Id
    /// </summary>
    protected internal virtual Guid TorrinixApplicationId => ConnectedResponse.ActorId;

    /// <summary>
    /// Client Application Id
    /// </summary>
    protected internal abstract Guid ClientApplicationId { get; }

    /// <summary>
    /// Microsoft Entra identity provider host name
    /// </summary>
    protected internal abstract string HostName { get; }

    protected ILogger Logger { get; }

    protected ILoggerFactory LoggerFactory { get; }

    public virtual async ValueTask DisposeAsync()
    {
        // The flag is set only after DisposeAsync(true) finishes, so a call after completion
        // returns at once, and if disposal throws the flag stays false and a later call runs it
        // again.
        if (disposed)
            return;

        await DisposeAsync(true)
            .ConfigureAwait(false);

        disposed = true;
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Acquires the Access Token
    /// </summary>
    public abstract IMsalTokenBuilder AcquireAccessToken(params string[] scopes);

    /// <summary>
    /// Create a context scope
    /// </summary>
    public abstract Task<TorrinixContext> CreateScopeAsync(VertexController vertex, CancellationToken cancellationToken);

    /// <summary>
    /// Gets directory object
    /// </summary>
    public async ValueTask<DirectoryObject> GetDirectoryObjectAsync()
    {
        // The principal's runtime type chooses the Graph collection to query; for example a
        // TorrinixGroup with id G reads client.Groups["G"]. Any other principal type throws
        // NotImplementedException.
        if (directoryObject == null)
        {
            var client = await GetGraphServiceClientAsync()
                .ConfigureAwait(false);

            var principal = await GetTorrinixPrincipalAsync()
                .ConfigureAwait(false);

            directoryObject = principal switch
            {
                TorrinixUser user =>
                    await client.Users[user.Id.ToString()]
                        .GetAsync()
                        .ConfigureAwait(false),
                TorrinixGroup group =>
                    await client.Groups[group.Id.ToString()]
                        .GetAsync()
                        .ConfigureAwait(false),
                TorrinixServicePrincipal servicePrincipal =>
                    await client.ServicePrincipals[servicePrincipal.Id.ToString()]
                        .GetAsync()
                        .ConfigureAwait(false),
                _ => throw new NotImplementedException(),
            };
        }

        return directoryObject;
    }

    public abstract ValueTask<TorrinixPrincipal> GetTorrinixPrincipalAsync();

    /// <summary>
    /// Each request helper targets the connected actor (ConnectedResponse.ActorId) and pairs the
    /// connected response with a request naming the container, partition and, where given, the
    /// resource id.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected DeleteRequestMessage DeleteRequestMessage(GraphContainer container, string partition, Guid resourceId)
        => new DeleteRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new GraphResourceRequest(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected ExistsRequestMessage ExistsRequestMessage(GraphContainer container, string partition, Guid resourceId)
        => new ExistsRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new GraphResourceRequest(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected GetRequestMessage GetRequestMessage(GraphContainer container, string partition, Guid resourceId)
        => new GetRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new GraphResourceRequest(container, partition, resourceId));

    /// <summary>
    /// Stream requests target the given vertex rather than the actor and carry the connected
    /// result's group roles; this overload leaves the vertex type null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected GetStreamRequestMessage GetStreamRequestMessage(Guid vertexId, bool connect)
        => new GetStreamRequestMessage(ConnectedResponse, vertexId, new GetStreamRequest(connect, ConnectedResponse.Result.GroupRoles, null));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected GetStreamRequestMessage GetStreamRequestMessage(Guid vertexId, string vertexType, bool connect)
        => new GetStreamRequestMessage(ConnectedResponse, vertexId, new GetStreamRequest(connect, ConnectedResponse.Result.GroupRoles, vertexType));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected PatchRequestMessage PatchRequestMessage(GraphContainer container, string partition, Guid resourceId)
        => new PatchRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new GraphResourceRequest(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected PostRequestMessage PostRequestMessage(GraphContainer container, string partition)
        => new PostRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new GraphPartitionRequest(container, partition));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected PutRequestMessage PutRequestMessage(GraphContainer container, string partition, Guid resourceId)
        => new PutRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new GraphResourceRequest(container, partition, resourceId));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected QueryRequestMessage QueryRequestMessage(GraphContainer container, IQuerySpec query, string partition)
        => new QueryRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new GraphQueryRequest(container, partition, query));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected SubscribeToStreamRequestMessage SubscribeToStreamRequestMessage(bool subscribe)
        => new SubscribeToStreamRequestMessage(ConnectedResponse, ConnectedResponse.ActorId, new SubscribeToStreamRequest(subscribe));

    public void AddSubscriptionConext(
        Guid actorId,
        bool isRewindable)
    {
        // An existing entry is replaced by a new context rather than changed, so the last call's
        // isRewindable value wins.
        subscriptions.AddOrUpdate(
            actorId,
            a => new SubscriptionContext(a, isRewindable),
            (b, value) => new SubscriptionContext(b, isRewindable));
    }

    /// <summary>
    /// Removing an id that isn't present does nothing.
    /// </summary>
    public void RemoveSusbscriptionContext(Guid id)
        => subscriptions.TryRemove(id, out _);

    public ISubscriptionContext? GetSubscriptionContext(Guid id)
    {
        if (subscriptions.TryGetValue(id, out var value))
            return value;

        return null;
    }

    /// <summary>
    /// Gets a Microsoft Graph Client
    /// </summary>
    public ValueTask<GraphServiceClient> GetGraphServiceClientAsync(params string[] scopes)
    {
        if (graphServiceClient == null)
        {
            // An empty scope list falls back to the Graph ".default" scope.
            if (scopes.Length == 0)
                scopes = ["https://graph.microsoft.com/.default"];

            graphServiceClient = new GraphServiceClient(
                new DelegateGraphAuthenticationProvider(
                    async requestMessage =>
                    {
                        // The token is acquired inside the callback, so every Graph request asks
                        // AcquireAccessToken again; in a scoped context that is the override that
                        // sets the scope's tenant authority.
                        var result =
                            await AcquireAccessToken(scopes)
                                .ExecuteAsync()
                                .ConfigureAwait(false);

                        // The token is checked by Guard.Verify.IsNotEmptyOrNull before it is added
                        // as a bearer Authorization header.
                        var accessToken = Guard.Verify.IsNotEmptyOrNull(result.AccessToken);
                        requestMessage.Headers.Add("Authorization", $"bearer {accessToken}");
                    }));
        }

        // The client is built synchronously, so the result is wrapped in a completed ValueTask.
        return ValueTask.FromResult(graphServiceClient);
    }

    /// <summary>
    /// Gets a required service
    /// </summary>
    public T GetRequiredService<T>()
        where T : class
    {
        // A feature stored under T that doesn't cast to T throws ArgumentNullException with the
        // type's name; only a missing feature falls back to the wrapped provider's required
        // lookup.
        if (features.TryGetValue(typeof(T), out var value))
            return (value as T) ?? throw new ArgumentNullException(typeof(T).Name);

        return GuardServiceExtensions.GetRequiredService<T>(services);
    }

    public object? GetService(Type serviceType)
    {
        // The feature map wins over the wrapped provider for the same type.
        if (features.TryGetValue(serviceType, out var service))
            return service;

        return services.GetService(serviceType);
    }

    /// <summary>
    /// Checks for all scopes
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool HasAllScopes(IEnumerable<string> scopes) =>
        Scopes.Join(scopes, o => o, i => i, (o, i) => o).Count() == scopes.Count();

    /// <summary>
    /// Checks for any scope
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool HasAnyScope(IEnumerable<string> scopes) => Scopes.Any(scope => scopes.Contains(scope));

    /// <summary>
    /// Checks for device role
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsDevice() => Roles.Contains(RoleQualifier.Device);

    /// <summary>
    /// Every argument must be held; with no arguments All returns true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsInRole(params RoleQualifier[] args) => args.All(r => Roles.Contains(r));

    /// <summary>
    /// Try to Add a service *by type)
    /// </summary>
    public virtual bool TryAddService<T>(T value)
        where T : class
        => features.TryAdd(typeof(T), value);

    /// <summary>
    /// Try to Get a service *by type)
    /// </summary>
    public virtual bool TryGetService<T>([NotNullWhen(true)] out T? value)
        where T : class
    {
        // When the type is in the feature map, a value that doesn't cast to T returns false
        // without trying the wrapped provider.
        if (features.TryGetValue(typeof(T), out var result))
        {
            value = result as T;
            return value != null;
        }
        else
        {
            value = GuardServiceExtensions.GetService<T>(services);
            return value != null;
        }
    }

    protected virtual async ValueTask DisposeAsync(bool disposing)
    {
        foreach (var service in features)
        {
            // The comparison with this skips the context itself if it was stored as a feature,
            // which would otherwise re-enter its own disposal. A value that is both
            // async-disposable and disposable is disposed only once, through the async path.
            if (service.Value is IAsyncDisposable asyncDisposable && asyncDisposable != this)
            {
                await asyncDisposable.DisposeAsync().ConfigureAwait(false);
            }
            else
            {
                if (service.Value is IDisposable disposable && disposable != this)
                    disposable.Dispose();
            }
        }

        AsyncLock.SafeDispose();
    }

    /// <summary>
    /// Throws ObjectDisposedException if this instance is disposed
    /// </summary>
    protected void ThrowIfDisposed()
    {
        // Reports disposed only after DisposeAsync has completed, not while it is still running.
        if (disposed)
            throw new ObjectDisposedException(GetType().FullName);
    }

    /// <summary>
    /// Represents a Torrinix Context Scope
    /// </summary>
    protected class ScopedTorrinixContext(
        TorrinixContext innerContext,
        ConnectedResponseMessage connectedResponse) : TorrinixContext(innerContext, connectedResponse.Result.TenantId)
    {
        /// <summary>
        /// The base constructor takes the tenant from connectedResponse.Result.TenantId, so
        /// TenantId can differ from the inner context's tenant.
        /// </summary>
        private readonly TorrinixContext innerContext = innerContext;

        /// <summary>
        /// Roles, Scopes, TorrinixApplicationId in the base class, and every request message helper
        /// read this response, so they reflect the scope rather than the inner context.
        /// </summary>
        public override ConnectedResponseMessage ConnectedResponse { get; } = connectedResponse;

        public override Guid PrincipalId => innerContext.PrincipalId;

        protected internal override Guid TorrinixApplicationId => innerContext.TorrinixApplicationId;

        protected internal override Guid ClientApplicationId => innerContext.ClientApplicationId;

        protected internal override string HostName => innerContext.HostName;

        public override IMsalTokenBuilder AcquireAccessToken(params string[] scopes)
            => innerContext.AcquireAccessToken(scopes).WithAuthority($"https://login.microsoftonline.com/{TenantId}/");

        /// <summary>
        /// New scopes are created by the inner context, so scopes are not stacked on top of each
        /// other.
        /// </summary>
        public override Task<TorrinixContext> CreateScopeAsync(VertexController vertex, CancellationToken cancellationToken)
            => innerContext.CreateScopeAsync(vertex, cancellationToken);

        public override ValueTask<TorrinixPrincipal> GetTorrinixPrincipalAsync()
            => innerContext.GetTorrinixPrincipalAsync();

        public override bool TryGetService<T>([NotNullWhen(true)] out T? value)
            where T : class
        {
            // Own features are checked first, then the inner context through the base fallback (it
            // is this scope's service provider), then the inner context's own TryGetService
            // override.
            if (base.TryGetService(out value))
                return true;
            else if (innerContext.TryGetService(out value))
                return true;
            else
                return false;
        }
    }
}
