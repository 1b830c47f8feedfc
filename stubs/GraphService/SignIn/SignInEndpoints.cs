// Stand-in for the sign-in service (OpenID Connect provider) that the admin portal's /authentication/* flow uses:
// discovery, authorize with a login form, token (authorization code with PKCE), keys, user info and end session.
// Users and their roles come from the "SignIn" section of the settings. Tokens are RS256 JWTs signed with a key
// made at start; the gateway checks the bearer tokens of the portal's WebSocket against the same key.
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

namespace Torrinix.GraphService.SignIn;

public sealed class SignInService(IOptions<SignInOptions> options)
{
    private readonly ConcurrentDictionary<string, (SignInUser User, string ClientId, string RedirectUri, string? Challenge, string? Nonce, string Scope)> codes = new();
    private readonly ConcurrentDictionary<string, SignInUser> sessions = new();

    public RsaSecurityKey Key { get; } = new(RSA.Create(2048)) { KeyId = Guid.NewGuid().ToString("N") };

    public SignInOptions Options => options.Value;

    public SignInUser? FindUser(string userName, string password)
        => Options.Users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase) && u.Password == password);

    public string StartSession(SignInUser user)
    {
        var id = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        sessions[id] = user;
        return id;
    }

    public SignInUser? Session(string? id) => id != null && sessions.TryGetValue(id, out var user) ? user : null;

    public void EndSession(string? id)
    {
        if (id != null) sessions.TryRemove(id, out _);
    }

    public string IssueCode(SignInUser user, string clientId, string redirectUri, string? challenge, string? nonce, string scope)
    {
        var code = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        codes[code] = (user, clientId, redirectUri, challenge, nonce, scope);
        return code;
    }

    public (SignInUser User, string? Nonce, string Scope)? Redeem(string code, string redirectUri, string? verifier)
    {
        if (!codes.TryRemove(code, out var grant) || grant.RedirectUri != redirectUri) return null;
        if (grant.Challenge != null)
        {
            var hashed = Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier ?? "")));
            if (hashed != grant.Challenge) return null;
        }
        return (grant.User, grant.Nonce, grant.Scope);
    }

    public string CreateToken(string issuer, SignInUser user, string audience, string? nonce)
    {
        var claims = new List<Claim>
        {
            new("sub", user.Id.ToString()),
            new("oid", user.Id.ToString()),
            new("tid", Options.TenantId),
            new("name", user.DisplayName),
            new("preferred_username", user.UserName),
            new("email", user.UserName),
            new(JwtRegisteredClaimNames.Iat, DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(), ClaimValueTypes.Integer64),
        };
        claims.AddRange(user.Roles.Select(r => new Claim("roles", r)));
        if (nonce != null) claims.Add(new("nonce", nonce));
        var token = new JwtSecurityToken(issuer, audience, claims, DateTime.UtcNow, DateTime.UtcNow.AddMinutes(Options.TokenLifetimeMinutes),
            new SigningCredentials(Key, SecurityAlgorithms.RsaSha256));
        return new JwtSecurityTokenHandler().WriteToken(token);
    }

    public ClaimsPrincipal? Validate(string issuer, string token)
    {
        try
        {
            return new JwtSecurityTokenHandler { MapInboundClaims = false }.ValidateToken(token, new TokenValidationParameters
            {
                ValidIssuer = issuer,
                ValidateAudience = false,
                IssuerSigningKey = Key,
            }, out _);
        }
        catch (SecurityTokenException)
        {
            return null;
        }
    }
}

public static class SignInEndpoints
{
    private const string SessionCookie = "signin-session";

    public static string Issuer(HttpRequest request) => $"{request.Scheme}://{request.Host}";

    public static void MapSignIn(this WebApplication app)
    {
        app.MapGet("/.well-known/openid-configuration", (HttpRequest request) =>
        {
            var issuer = Issuer(request);
            return Results.Json(new Dictionary<string, object>
            {
                ["issuer"] = issuer,
                ["authorization_endpoint"] = $"{issuer}/connect/authorize",
                ["token_endpoint"] = $"{issuer}/connect/token",
                ["userinfo_endpoint"] = $"{issuer}/connect/userinfo",
                ["end_session_endpoint"] = $"{issuer}/connect/endsession",
                ["jwks_uri"] = $"{issuer}/connect/keys",
                ["response_types_supported"] = new[] { "code" },
                ["subject_types_supported"] = new[] { "public" },
                ["id_token_signing_alg_values_supported"] = new[] { "RS256" },
                ["scopes_supported"] = new[] { "openid", "profile", "email" },
                ["code_challenge_methods_supported"] = new[] { "S256" },
            });
        });

        app.MapGet("/connect/keys", (SignInService signIn) =>
        {
            var parameters = signIn.Key.Rsa.ExportParameters(false);
            return Results.Json(new
            {
                keys = new[]
                {
                    new { kty = "RSA", use = "sig", alg = "RS256", kid = signIn.Key.KeyId, n = Base64UrlEncoder.Encode(parameters.Modulus), e = Base64UrlEncoder.Encode(parameters.Exponent) }
                }
            });
        });

        app.MapGet("/connect/authorize", (HttpRequest request, SignInService signIn) =>
        {
            var q = request.Query;
            var user = signIn.Session(request.Cookies[SessionCookie]);
            if (user != null)
                return Results.Redirect(CodeRedirect(signIn, user, q["client_id"], q["redirect_uri"], q["code_challenge"], q["nonce"], q["scope"], q["state"]));
            if (q["prompt"] == "none")
                return Results.Redirect($"{q["redirect_uri"]}?error=login_required&state={Uri.EscapeDataString(q["state"].ToString())}");
            return Results.Content(LoginForm(q.ToDictionary(p => p.Key, p => p.Value.ToString()), null), "text/html");
        });

        app.MapPost("/connect/authorize", async (HttpRequest request, HttpResponse response, SignInService signIn) =>
        {
            var form = await request.ReadFormAsync();
            var user = signIn.FindUser(form["username"].ToString(), form["password"].ToString());
            if (user == null)
                return Results.Content(LoginForm(form.Where(f => f.Key is not ("username" or "password")).ToDictionary(f => f.Key, f => f.Value.ToString()), "The user name or password is wrong."), "text/html");
            response.Cookies.Append(SessionCookie, signIn.StartSession(user), new CookieOptions { HttpOnly = true, SameSite = SameSiteMode.Lax });
            return Results.Redirect(CodeRedirect(signIn, user, form["client_id"], form["redirect_uri"], form["code_challenge"], form["nonce"], form["scope"], form["state"]));
        });

        app.MapPost("/connect/token", async (HttpRequest request, SignInService signIn) =>
        {
            var form = await request.ReadFormAsync();
            if (form["grant_type"] != "authorization_code")
                return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
            var grant = signIn.Redeem(form["code"].ToString(), form["redirect_uri"].ToString(), form["code_verifier"]);
            if (grant is not { } g)
                return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
            var issuer = Issuer(request);
            var clientId = form["client_id"].ToString();
            return Results.Json(new
            {
                access_token = signIn.CreateToken(issuer, g.User, clientId, null),
                id_token = signIn.CreateToken(issuer, g.User, clientId, g.Nonce),
                token_type = "Bearer",
                expires_in = signIn.Options.TokenLifetimeMinutes * 60,
                scope = g.Scope,
            });
        });

        app.MapGet("/connect/userinfo", (HttpRequest request, SignInService signIn) =>
        {
            var header = request.Headers.Authorization.ToString();
            var principal = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? signIn.Validate(Issuer(request), header[7..]) : null;
            if (principal == null) return Results.Unauthorized();
            return Results.Json(principal.Claims.Where(c => c.Type is "sub" or "name" or "preferred_username" or "email")
                .ToDictionary(c => c.Type, c => c.Value));
        });

        app.MapGet("/connect/endsession", (HttpRequest request, HttpResponse response, SignInService signIn) =>
        {
            signIn.EndSession(request.Cookies[SessionCookie]);
            response.Cookies.Delete(SessionCookie);
            var (back, state) = (request.Query["post_logout_redirect_uri"].ToString(), request.Query["state"].ToString());
            if (string.IsNullOrEmpty(back)) return Results.Content("Signed out.");
            // The client finishes its sign-out by the state it sent, handed back with the redirect.
            return Results.Redirect(string.IsNullOrEmpty(state) ? back : $"{back}{(back.Contains('?') ? '&' : '?')}state={Uri.EscapeDataString(state)}");
        });
    }

    private static string CodeRedirect(SignInService signIn, SignInUser user, string? clientId, string? redirectUri, string? challenge, string? nonce, string? scope, string? state)
    {
        var code = signIn.IssueCode(user, clientId ?? "", redirectUri ?? "", string.IsNullOrEmpty(challenge) ? null : challenge, string.IsNullOrEmpty(nonce) ? null : nonce, scope ?? "openid");
        return $"{redirectUri}?code={code}&state={Uri.EscapeDataString(state ?? "")}";
    }

    private static string LoginForm(Dictionary<string, string> fields, string? error)
    {
        var html = new StringBuilder("<!DOCTYPE html><html><head><title>Sign in</title></head><body><h1>Sign in</h1>");
        if (error != null) html.Append($"<p role=\"alert\">{HtmlEncoder.Default.Encode(error)}</p>");
        html.Append("<form method=\"post\" action=\"/connect/authorize\">");
        foreach (var (key, value) in fields)
            html.Append($"<input type=\"hidden\" name=\"{HtmlEncoder.Default.Encode(key)}\" value=\"{HtmlEncoder.Default.Encode(value)}\"/>");
        html.Append("<label>User name <input name=\"username\" autocomplete=\"username\"/></label><br/>");
        html.Append("<label>Password <input name=\"password\" type=\"password\" autocomplete=\"current-password\"/></label><br/>");
        html.Append("<button type=\"submit\">Sign in</button></form></body></html>");
        return html.ToString();
    }
}
