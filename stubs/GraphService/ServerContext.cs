// Part of the stand-in for the Torrinix service: the server context (IsServerContext) the project's controllers run
// in on the service side, for one caller's Connected. Built like 004's client context, but over StoreGraph; its
// IRequestForwarder (the "next handler" of the actor logic) answers data-location requests (SelmelixStorage), hands the
// request to the service's own grain for it (DeviceGrain, ActorGrains, in a context with the service's own rights) or
// else sends it to the connected device it is for, and its streams are the gateway's (ActorStream). Services not set
// here come from the host's container (002's providers).
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Authentication;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Streams;

namespace Torrinix.GraphService;

public sealed class ServerContext : TorrinixContext, IRequestForwarder, IAsyncStreamProvider
{
    private readonly IServiceProvider services;
    private readonly Gateway gateway;
    private readonly DocumentStore store;
    private readonly GatewayOptions options;
    private readonly Guid applicationId;

    public ServerContext(IServiceProvider services, ILoggerFactory loggerFactory, Guid accountId, Guid applicationId, ConnectedResponseMessage connectedResponse,
        Gateway gateway, DocumentStore store, GatewayOptions options)
        : base(services, loggerFactory, accountId, connectedResponse.Result.TenantId)
    {
        this.services = services;
        this.gateway = gateway;
        this.store = store;
        this.options = options;
        this.applicationId = applicationId;
        ConnectedResponse = connectedResponse;
        GraphClient = new ServerGraphClient(this, new StoreGraph(store));
        TryAddService<IRequestForwarder>(this);
        TryAddService<IAsyncStreamProvider>(this);
    }

    public TorrinixGraphClient GraphClient { get; }

    public override ConnectedResponseMessage ConnectedResponse { get; }

    public override bool IsServerContext => true;

    protected internal override Guid TorrinixApplicationId => applicationId;

    protected internal override Guid ClientApplicationId => Guid.Empty;

    protected internal override string HostName => options.HostName;

    /// <summary>The service signs in to no directory here (Entra ID and Microsoft Graph are not stood in for).</summary>
    public override IMsalTokenBuilder AcquireAccessToken(params string[] scopes) => throw RequestException.NotImplemented(nameof(AcquireAccessToken));

    public override Task<TorrinixContext> CreateScopeAsync(VertexController vertex, CancellationToken cancellationToken)
        => Task.FromResult<TorrinixContext>(new ServerContext(services, LoggerFactory, AccountId, applicationId, ConnectedResponse, gateway, store, options));

    public override async ValueTask<TorrinixPrincipal> GetTorrinixPrincipalAsync()
        => await GraphClient.Principals[AccountId].Request().GetAsync().ConfigureAwait(false);

    async Task<TResponse> IRequestForwarder.NextAsync<TRequest, TResponse>(TRequest request, TimeSpan? timeout, CancellationToken cancellationToken)
    {
        // A device's data locations are the service's own to hand out; the grains' requests go to the grain (the station's
        // own messages to its device's grain), the rest to the device.
        ResponseMessage? response = request is SelmelixDataUriRequestMessage dataUri
            ? await services.GetRequiredService<SelmelixStorage>().LocateAsync(dataUri, cancellationToken).ConfigureAwait(false)
            : null;
        if (response is null)
        {
            // The actor service's grains work with its own rights, not the caller's.
            await using var service = Service();
            response = await DeviceGrain.TryHandleAsync(service.GraphClient, Service, request, cancellationToken).ConfigureAwait(false)
                ?? await ActorGrains.TryHandleAsync(service.GraphClient, request, cancellationToken).ConfigureAwait(false)
                ?? await gateway.ForwardToDeviceAsync(request, cancellationToken).ConfigureAwait(false);
            await DeviceGrain.TookAsync(service.GraphClient, request, response, cancellationToken).ConfigureAwait(false);
        }
        return response as TResponse
            ?? throw (response is IErrorResponseMessage { Error: { } error } ? RequestException.ForError(error) : new InvalidOperationException($"{response.Type} is not a {typeof(TResponse).Name}."));
    }

    /// <summary>A context with the service's own rights.</summary>
    private ServerContext Service() => new(services, LoggerFactory, AccountId, applicationId, Gateway.ServiceConnected(applicationId, TenantId), gateway, store, options);

    ValueTask<IAsyncStream<T>> IAsyncStreamProvider.AcquireStreamAsync<T>(Guid id) => new((IAsyncStream<T>)(object)new ActorStream(gateway, id));
}
