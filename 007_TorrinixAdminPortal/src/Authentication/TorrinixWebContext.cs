using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.JsonWebTokens;
using Torrinix.Authentication;
using Torrinix.Client.Authentication;
using Torrinix.Client.Configuration;
using Torrinix.Client.Graph;
using Torrinix.Client.Streams;
using Torrinix.Graph;
using Torrinix.Graph.Responses;

namespace Torrinix.AdminPortal.Authentication;

/// <summary>
/// User sign-in context of the portal: the user variant of 004's ClientDeviceContext. It opens the
/// WebSocket with the signed-in user's access token (from the OpenID Connect sign-in), and that same
/// token is handed out as the access token.
/// </summary>
internal sealed class TorrinixWebContext : TorrinixClientContext
{
    private readonly JsonWebToken accessToken;

    private TorrinixWebContext(IServiceProvider services,
        ILoggerFactory loggerFactory,
        TorrinixClientOptions torrinixOptions,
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
    }

    /// <summary>
    /// The portal signs in as a user, not through a client application, so the empty Guid is returned.
    /// </summary>
    protected override Guid ClientApplicationId => Guid.Empty;

    /// <summary>
    /// The graph client of this context.
    /// </summary>
    internal TorrinixGraphClient GraphClient => TorrinixGraphClient;

    /// <summary>
    /// Connects to {SocketEndPoint}selmelix with the user's token (as ClientDeviceContext does with the
    /// device token) and returns the context once the server has answered Connected.
    /// </summary>
    public static async Task<TorrinixWebContext> CreateAsync(IServiceProvider services,
        TorrinixClientOptions torrinixOptions,
        ILoggerFactory loggerFactory,
        CosmosRestClient cosmosClient,
        JsonWebToken accessToken,
        CancellationToken cancellationToken)
    {
        var socketUrl = new Uri(new Uri(torrinixOptions.SocketEndPoint), "selmelix");

        ClientWebSocketStream webSocketStream = new(loggerFactory, socketUrl, accessToken.EncodedToken, cancellationToken);

        // Waits for the server's connected reply before anything else uses the stream.
        ConnectedResponseMessage connectedResponse =
            await webSocketStream.GetConnectedResponseAsync().ConfigureAwait(false);

        // A rejected connection is raised as a RequestException, and no context is created.
        if (connectedResponse.Error is not null)
        {
            throw RequestException.ForError(connectedResponse.Error);
        }

        // The account id comes from the token's object identifier claim. A token without that
        // claim throws.
        Guard.Throw.ArgumentException(!accessToken.Claims.TryGetObjectIdentifier(out Guid accountId));

        return new TorrinixWebContext(services, loggerFactory, torrinixOptions, accountId,
            cosmosClient, accessToken, webSocketStream, connectedResponse);
    }

    /// <summary>
    /// Scopes are kept but not used. Every call yields the user's token of this connection.
    /// </summary>
    public override IMsalTokenBuilder AcquireAccessToken(params string[] scopes)
    {
        return new MsalTokenBuilder(accessToken);
    }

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

        public MsalTokenBuilder(JsonWebToken accessToken)
        {
            this.msalToken = new MsalToken(accessToken);
        }

        public ValueTask<IMsalToken> ExecuteAsync()
        {
            return new ValueTask<IMsalToken>(this.msalToken);
        }

        public IMsalTokenBuilder WithAuthority(string authority)
        {
            // The token comes from the portal's sign-in, so the authority is ignored.
            return this;
        }
    }
}
