// Part of the Selmelix station stand-in (stubs/Device): a user's sign-in at the service's sign-in stand-in, as the
// portal's /authentication/* flow does it: authorize with the login form (authorization code with PKCE), then token.
// `--register` uses it to act as the first administrator; the service tests use it for their users.
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.IdentityModel.Tokens;

namespace Torrinix.Device;

public static class UserSignIn
{
    private const string RedirectUri = "http://127.0.0.1/authentication/login-callback";

    /// <summary>The user's access token from {issuer}/connect/authorize and {issuer}/connect/token.</summary>
    public static async Task<string> GetAccessTokenAsync(Uri issuer, string clientId, string userName, string password, CancellationToken cancellationToken = default)
    {
        using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false }) { BaseAddress = issuer };
        var verifier = Base64UrlEncoder.Encode(RandomNumberGenerator.GetBytes(32));
        var challenge = Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));
        var state = Guid.NewGuid().ToString("N");

        using var login = await http.PostAsync("connect/authorize", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["client_id"] = clientId,
            ["redirect_uri"] = RedirectUri,
            ["response_type"] = "code",
            ["scope"] = "openid profile",
            ["code_challenge"] = challenge,
            ["code_challenge_method"] = "S256",
            ["state"] = state,
            ["username"] = userName,
            ["password"] = password,
        }), cancellationToken);
        if (login.StatusCode != HttpStatusCode.Redirect || login.Headers.Location is not { } location)
            throw new InvalidOperationException($"The sign-in of {userName} was refused.");
        var code = location.Query.TrimStart('?').Split('&').Select(p => p.Split('=', 2)).Single(p => p[0] == "code")[1];

        using var token = await http.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code",
            ["client_id"] = clientId,
            ["redirect_uri"] = RedirectUri,
            ["code"] = Uri.UnescapeDataString(code),
            ["code_verifier"] = verifier,
        }), cancellationToken);
        token.EnsureSuccessStatusCode();
        using var document = JsonDocument.Parse(await token.Content.ReadAsStringAsync(cancellationToken));
        return document.RootElement.GetProperty("access_token").GetString()!;
    }
}
