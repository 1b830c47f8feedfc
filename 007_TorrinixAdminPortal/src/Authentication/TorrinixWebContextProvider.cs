using System.Security.Principal;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.JsonWebTokens;
using Torrinix.Actors.Authorization;
using Torrinix.Client.Configuration;
using Torrinix.Client.Graph;
using Torrinix.Graph;

namespace Torrinix.AdminPortal.Authentication;

/// <summary>
/// Gives the portal its connection to the Torrinix service: a <see cref="TorrinixWebContext"/> opened with
/// the signed-in user's access token. One per app (scoped = the browser tab).
/// </summary>
public class TorrinixWebContextProvider
{
    private readonly IServiceProvider services;
    private readonly IAccessTokenProvider accessTokenProvider;
    private readonly IOptionsMonitor<TorrinixClientOptions> torrinixOptions;
    private readonly ILoggerFactory loggerFactory;
    private readonly IHttpClientFactory httpClientFactory;
    private TorrinixWebContext? context;
    private AccessToken? accessToken;

    public TorrinixWebContextProvider(IServiceProvider services,
        IAccessTokenProvider accessTokenProvider,
        IOptionsMonitor<TorrinixClientOptions> torrinixOptions,
        ILoggerFactory loggerFactory,
        IHttpClientFactory httpClientFactory)
    {
        this.services = services;
        this.accessTokenProvider = accessTokenProvider;
        this.torrinixOptions = torrinixOptions;
        this.loggerFactory = loggerFactory;
        this.httpClientFactory = httpClientFactory;
    }

    /// <summary>
    /// When the access token in use expires (MaxValue before the first connection, so that the first
    /// verification connects instead of reporting an expired token and reloading the page).
    /// </summary>
    public DateTimeOffset Expiration => accessToken?.Expires ?? DateTimeOffset.MaxValue;

    /// <summary>
    /// The user's application roles, from the server's Connected answer (empty before the first connection).
    /// </summary>
    public IReadOnlyList<RoleQualifier> ApplicationRoles => context?.Roles ?? Array.Empty<RoleQualifier>();

    /// <summary>
    /// The graph client of the open connection, or of a new one. With <paramref name="forceRefresh"/> the
    /// open connection is closed and a new token is requested first. Without a signed-in user it throws an
    /// <see cref="ArgumentNullException"/> for "IIdentity" (AuthenticationService then logs out).
    /// </summary>
    public async Task<TorrinixGraphClient> GetTorrinixGraphClientAsync(bool forceRefresh)
    {
        if (forceRefresh)
        {
            await CleanTorrinixGraphAsync();
        }

        if (context is not null)
        {
            return context.GraphClient;
        }

        var tokenResult = await accessTokenProvider.RequestAccessToken();
        if (!tokenResult.TryGetToken(out var token))
        {
            throw new ArgumentNullException(nameof(IIdentity));
        }

        accessToken = token;
        var cosmosClient = new CosmosRestClient(httpClientFactory.CreateClient(), loggerFactory);
        context = await TorrinixWebContext.CreateAsync(services, torrinixOptions.CurrentValue, loggerFactory,
            cosmosClient, new JsonWebToken(token.Value), CancellationToken.None);

        return context.GraphClient;
    }

    /// <summary>
    /// Closes the connection (the context disposes its streams and socket) and forgets the token.
    /// </summary>
    public async Task CleanTorrinixGraphAsync()
    {
        var current = context;
        context = null;
        accessToken = null;

        if (current is not null)
        {
            try
            {
                await current.DisposeAsync();
            }
            catch (Exception ex)
            {
                // A socket that is already broken fails to close; the new connection does not need it.
                loggerFactory.CreateLogger<TorrinixWebContextProvider>().LogWarning(ex, "Closing the Torrinix connection failed.");
            }
        }
    }
}
