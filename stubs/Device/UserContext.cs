// Part of the Selmelix station stand-in (stubs/Device): a signed-in user's context on 004's client side, built the way
// ClientDeviceContext builds a device's (and the portal's TorrinixWebContext a user's): the WebSocket at
// {SocketEndPoint}selmelix opened with the user's access token, which is also handed out as the access token.
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.JsonWebTokens;
using Torrinix.Authentication;
using Torrinix.Client.Authentication;
using Torrinix.Client.Configuration;
using Torrinix.Client.Graph;
using Torrinix.Client.Streams;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Messaging;

namespace Torrinix.Device;

public sealed class UserContext : TorrinixClientContext
{
    private readonly JsonWebToken accessToken;

    private UserContext(IServiceProvider services, ILoggerFactory loggerFactory, TorrinixClientOptions torrinixOptions, Guid accountId,
        CosmosRestClient cosmosClient, JsonWebToken accessToken, MessageWebSocketStream webSocketStream, ConnectedResponseMessage connectedResponse)
        : base(services, loggerFactory, torrinixOptions, cosmosClient, accountId, webSocketStream, connectedResponse)
    {
        this.accessToken = accessToken;
    }

    /// <summary>A user signs in through no client application.</summary>
    protected override Guid ClientApplicationId => Guid.Empty;

    public TorrinixGraphClient GraphClient => TorrinixGraphClient;

    public static async Task<UserContext> CreateAsync(IServiceProvider services, TorrinixClientOptions torrinixOptions, ILoggerFactory loggerFactory,
        CosmosRestClient cosmosClient, JsonWebToken accessToken, CancellationToken cancellationToken)
    {
        var socketUrl = new Uri(new Uri(torrinixOptions.SocketEndPoint), "selmelix");
        ClientWebSocketStream webSocketStream = new(loggerFactory, socketUrl, accessToken.EncodedToken, cancellationToken);
        var connectedResponse = await webSocketStream.GetConnectedResponseAsync().ConfigureAwait(false);
        if (connectedResponse.Error is not null)
            throw RequestException.ForError(connectedResponse.Error);
        Guard.Throw.ArgumentException(!accessToken.Claims.TryGetObjectIdentifier(out Guid accountId));
        return new UserContext(services, loggerFactory, torrinixOptions, accountId, cosmosClient, accessToken, webSocketStream, connectedResponse);
    }

    public override IMsalTokenBuilder AcquireAccessToken(params string[] scopes) => new TokenBuilder(accessToken);

    private sealed class TokenBuilder(JsonWebToken accessToken) : IMsalTokenBuilder, IMsalToken
    {
        public string AccessToken => accessToken.EncodedToken;

        public ValueTask<IMsalToken> ExecuteAsync() => new(this);

        public IMsalTokenBuilder WithAuthority(string authority) => this;
    }
}
