/*
 * Builds a device-authenticated client session from a certificate. It signs a device JWT, opens a
 * web socket with that token, stops on an error in the connect response and takes the account id
 * from the token's claims before building the context. When a request handler is supplied, it
 * subscribes to the actor's stream so that incoming requests reach the handler and replies go back
 * on the same stream. Token requests always yield that same device token, and disposal ends the
 * subscription before the base context is disposed.
 */
using System.Net.WebSockets;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using Torrinix.Authentication;
using Torrinix.Authentication.Certificates;
using Torrinix.Client.Configuration;
using Torrinix.Client.Graph;
using Torrinix.Client.Streams;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.JsonWebTokens;

namespace Torrinix.Client.Authentication;

public sealed class ClientDeviceContext : TorrinixClientContext
{
    private readonly JsonWebToken accessToken;
    private readonly X509Certificate2 certificate;

    private ClientDeviceContext(IServiceProvider services,
        ILoggerFactory loggerFactory,
        TorrinixClientOptions torrinixOptions,
        X509Certificate2 certificate,
        Guid accountId,
        CosmosRestClient cosmosClient,
        JsonWebToken accessToken,
        MessageWebSocketStream webSocketStream,
        ConnectedResponseMessage connectedResponse)
        : base(
            services, loggerFactory, torrinixOptions,
            cosmosClient, accountId, webSocketStream,
            connectedResponse)
    {
        this.accessToken = accessToken;
        this.certificate = certificate;
    }

    protected override Guid ClientApplicationId => Guid.Empty;

    public static async Task<TorrinixGraphClient> CreateAsync(IServiceProvider services,
        TorrinixClientOptions torrinixOptions,
        ILoggerFactory loggerFactory,
        CosmosRestClient cosmosClient,
        X509Certificate2 certificate,
        RequestHandler? requestHandler,
        CancellationToken cancellationToken)
    {
        var socketUrl = new Uri(new Uri(torrinixOptions.SocketEndPoint), "selmelix");

        JsonWebToken accessToken = certificate.CreateSignedSelmelixDeviceJwtSecurityToken();
        ClientWebSocketStream webSocketStream = new(loggerFactory, socketUrl, accessToken.EncodedToken, cancellationToken);

        ConnectedResponseMessage connectedResponse =
            await webSocketStream.GetConnectedResponseAsync().ConfigureAwait(false);

        // A rejected connection surfaces as a RequestException before any context exists.
        if (connectedResponse.Error is not null)
        {
            throw RequestException.ForError(connectedResponse.Error);
        }

        // The account id comes from the device token's object identifier claim, and the guard
        // stops creation when that claim cannot be read.
        Guard.Throw.ArgumentException(!accessToken.Claims.TryGetObjectIdentifier(out Guid accountId));

        ClientDeviceContext clientContext = new(services, loggerFactory, torrinixOptions, certificate, accountId,
            cosmosClient, accessToken,
            webSocketStream, connectedResponse);

        // Without a handler the subscription fields stay null, so HandleMessageAsync is never
        // wired up.
        if (requestHandler is not null)
        {
            await clientContext.SubscribeToRequestMessagesAsync(requestHandler, cancellationToken).ConfigureAwait(false);
        }

        Torrinix.Telemetry.Telemetry.TrackTrace($"Connected to '{socketUrl.Scheme}://{socketUrl.Authority}'");

        // Callers get the graph client, not the context itself.
        return clientContext.TorrinixGraphClient;
    }

    /// <summary>
    /// The scopes are kept by the builder but never change the result, which is always the
    /// certificate-signed device token.
    /// </summary>
    public override IMsalTokenBuilder AcquireAccessToken(params string[] scopes)
    {
        return new MsalTokenBuilder(accessToken, scopes);
    }

    /// <summary>
    /// These three fields are assigned only by SubscribeToRequestMessagesAsync.
    /// </summary>
    private AggregateAsyncStream? aggregateAsyncStream;
    private RequestHandler? requestHandler;
    private IAsyncDisposable? requestHandleSubscription;

    protected override async ValueTask DisposeAsync(bool disposing)
    {
        // The subscription is null when no request handler was passed to CreateAsync.
        if (this.requestHandleSubscription is not null)
        {
            await this.requestHandleSubscription.DisposeAsync();
        }

        await base.DisposeAsync(disposing);
    }

    /// <summary>
    /// Messages other than requests are ignored. A failure in the handler or in sending its reply
    /// is turned into an error response for that request on the same stream.
    /// </summary>
    private async Task HandleMessageAsync(IMessage message)
    {
        if (message is RequestMessage request)
        {
            try
            {
                Logger.LogOperation(LogLevel.Trace, message, static r => $"Forwarding request '{r.Type}' to handler.",
                    nameof(HandleMessageAsync));

                // The null-forgiving operators rely on both fields being set before the
                // subscription starts.
                ResponseMessage r = await this.requestHandler!(request);

                Logger.LogOperation(LogLevel.Trace, r, static r => $"Forwarding response '{r.Type}' to socket.",
                    nameof(HandleMessageAsync));

                await this.aggregateAsyncStream!.OnNextAsync(r);
            }
            catch (Exception x)
            {
                await this.aggregateAsyncStream!.OnNextAsync(
                    ErrorResponseMessage.ForException(request, RequestException.FromException(x)));
            }
        }
    }

    private async Task SubscribeToRequestMessagesAsync(RequestHandler requestHandlerSend,
        CancellationToken cancellationToken)
    {
        // Handler and stream are assigned before SubscribeAsync because HandleMessageAsync
        // dereferences both as soon as messages arrive.
        this.requestHandler = requestHandlerSend;
        // The stream is keyed by the actor id from the connect response.
        this.aggregateAsyncStream = await GetOrAddAsyncStreamAsync(ConnectedResponse.ActorId, null, cancellationToken);
        this.requestHandleSubscription = await
            this.aggregateAsyncStream.SubscribeAsync(new AsyncObserver<IMessage>(HandleMessageAsync));
    }

    /// <summary>
    /// Exposes the device JWT in its encoded string form.
    /// </summary>
    private class MsalToken : IMsalToken
    {
        private readonly JsonWebToken accessToken;

        public MsalToken(JsonWebToken accessToken)
        {
            this.accessToken = accessToken;
        }

        public string AccessToken => this.accessToken.EncodedToken;
    }

    private class MsalTokenBuilder : IMsalTokenBuilder
    {
        private readonly IMsalToken msalToken;
        private readonly string[] scopes;

        public MsalTokenBuilder(JsonWebToken accessToken, string[] scopes)
        {
            this.msalToken = new MsalToken(accessToken);
            this.scopes = scopes;
        }

        /// <summary>
        /// Completes synchronously because the token already exists.
        /// </summary>
        public ValueTask<IMsalToken> ExecuteAsync()
        {
            return new ValueTask<IMsalToken>(this.msalToken);
        }

        public IMsalTokenBuilder WithAuthority(string authority)
        {
            // The authority is fixed by the device certificate, so it is ignored like the scopes
            // and the same device token is returned.
            return this;
        }
    }
}
