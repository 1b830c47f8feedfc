// Stand-in for Azure Key Vault (certificates and their secrets), only as far as 002's KeyVaultHelper reaches it.
// The vault is https://vault.stand-in.test/, served with a self-signed certificate (the caller trusts TlsCertificate)
// through the HTTPS (CONNECT) proxy this stand-in runs on 127.0.0.1 (the caller points HTTPS_PROXY at it): the Key
// Vault clients only accept a bearer challenge whose resource (here https://stand-in.test) the vault's host lies
// under, which no loopback address does. It answers that challenge, then these routes over an in-memory vault:
//   POST   /certificates/{name}/import      import a PKCS#12 certificate (new version)
//   GET    /certificates/{name}[/{version}] the certificate with its policy and secret id
//   GET    /secrets/{name}[/{version}]      the certificate's PKCS#12 as the secret value
//   DELETE /certificates/{name}             soft-delete
//   GET    /deletedcertificates/{name}      a soft-deleted certificate (polled by the delete operation)
//   DELETE /deletedcertificates/{name}      purge (204)
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Torrinix.Stubs.KeyVault;

public sealed class KeyVaultStandIn : IAsyncDisposable
{
    private readonly WebApplication app;
    private TcpListener? proxy;
    private readonly ConcurrentDictionary<string, List<(string Version, byte[] Pfx)>> certificates = new();
    private readonly ConcurrentDictionary<string, List<(string Version, byte[] Pfx)>> deleted = new();

    private KeyVaultStandIn(WebApplication app, X509Certificate2 tlsCertificate)
    {
        this.app = app;
        TlsCertificate = tlsCertificate;
    }

    /// <summary>The self-signed server certificate (for vault.stand-in.test) that a client must trust.</summary>
    public X509Certificate2 TlsCertificate { get; }

    /// <summary>The vault address: https://vault.stand-in.test/ (through the proxy).</summary>
    public Uri VaultUri { get; } = new("https://vault.stand-in.test/");

    /// <summary>Starts the vault and its HTTPS (CONNECT) proxy on 127.0.0.1:proxyPort.</summary>
    public static async Task<KeyVaultStandIn> StartAsync(int proxyPort)
    {
        var tls = CreateTlsCertificate();
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 0, l => l.UseHttps(tls)));
        var standIn = new KeyVaultStandIn(builder.Build(), tls);
        standIn.app.Run(standIn.AnswerAsync);
        await standIn.app.StartAsync();
        var address = standIn.app.Services.GetService(typeof(IServer)) is IServer server
            ? server.Features.Get<IServerAddressesFeature>()!.Addresses.First()
            : throw new InvalidOperationException("no server");
        standIn.proxy = new TcpListener(IPAddress.Loopback, proxyPort);
        standIn.proxy.Start();
        _ = standIn.TunnelAsync(new Uri(address).Port);
        return standIn;
    }

    public async ValueTask DisposeAsync()
    {
        proxy?.Stop();
        await app.DisposeAsync();
    }

    /// <summary>Answers each CONNECT with a tunnel to the vault, whatever host and port it names.</summary>
    private async Task TunnelAsync(int vaultPort)
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = await proxy!.AcceptTcpClientAsync();
            }
            catch (Exception)
            {
                return;
            }

            _ = Task.Run(async () =>
            {
                using (client)
                using (var vault = new TcpClient())
                {
                    var stream = client.GetStream();
                    var header = new StringBuilder();
                    var one = new byte[1];
                    while (!header.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal) && await stream.ReadAsync(one) == 1)
                    {
                        header.Append((char)one[0]);
                    }

                    if (!header.ToString().StartsWith("CONNECT ", StringComparison.Ordinal))
                    {
                        return;
                    }

                    await vault.ConnectAsync(IPAddress.Loopback, vaultPort);
                    await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                    var toVault = stream.CopyToAsync(vault.GetStream());
                    var fromVault = vault.GetStream().CopyToAsync(stream);
                    await Task.WhenAny(toVault, fromVault);
                }
            });
        }
    }


    private async Task AnswerAsync(HttpContext context)
    {
        var request = context.Request;
        if (!request.Headers.Authorization.ToString().StartsWith("Bearer ", StringComparison.Ordinal))
        {
            // The Key Vault clients first send without a token and take the token scope from this challenge.
            context.Response.StatusCode = 401;
            context.Response.Headers.WWWAuthenticate =
                $"Bearer authorization=\"https://login.microsoftonline.com/00000000-0000-0000-0000-000000000000\", resource=\"https://stand-in.test\"";
            return;
        }

        // A third path segment is always taken as a version, so GET /certificates/{name}/policy
        // gives 404 here, where Key Vault returns the policy. GET /certificates with no name falls
        // to the unknown-route 400 instead of returning a list.
        var path = request.Path.Value!.Trim('/').Split('/');
        var vault = $"https://{request.Host}";
        (int Status, JsonObject? Body) answer = (request.Method, path) switch
        {
            ("POST", ["certificates", var name, "import"]) => Import(vault, name, await JsonNode.ParseAsync(request.Body)),
            ("GET", ["certificates", var name, ..]) => Latest(certificates, name, path.ElementAtOrDefault(2)) is { } c ? (200, Bundle(vault, name, c)) : NotFound(name),
            ("GET", ["secrets", var name, ..]) => Latest(certificates, name, path.ElementAtOrDefault(2)) is { } c ? (200, Secret(vault, name, c)) : NotFound(name),
            ("DELETE", ["certificates", var name]) => certificates.TryRemove(name, out var versions)
                ? (200, Deleted(vault, name, deleted[name] = versions))
                : NotFound(name),
            ("GET", ["deletedcertificates", var name]) => deleted.TryGetValue(name, out var versions) ? (200, Deleted(vault, name, versions)) : NotFound(name),
            ("DELETE", ["deletedcertificates", var name]) => deleted.TryRemove(name, out _) ? (204, null) : NotFound(name),
            _ => (400, Error("BadParameter", "Unknown route"))
        };

        context.Response.StatusCode = answer.Status;
        if (answer.Body is not null)
        {
            context.Response.ContentType = "application/json; charset=utf-8";
            await context.Response.WriteAsync(answer.Body.ToJsonString());
        }
    }

    /// <summary>
    /// Any policy in the import body is ignored. Bundle always reports a fixed exportable RSA 2048
    /// policy with issuer "Unknown", whatever key the certificate holds and whatever policy was
    /// sent.
    /// </summary>
    private (int, JsonObject?) Import(string vault, string name, JsonNode? body)
    {
        var pfx = Convert.FromBase64String(body!["value"]!.GetValue<string>());
        var password = body["pwd"]?.GetValue<string>();
        using var check = X509CertificateLoader.LoadPkcs12(pfx, password, X509KeyStorageFlags.Exportable);
        var version = Guid.NewGuid().ToString("N");
        var stored = (version, check.Export(X509ContentType.Pkcs12));
        certificates.AddOrUpdate(name, _ => [stored], (_, list) => [.. list, stored]);
        return (200, Bundle(vault, name, stored));
    }

    private static (string Version, byte[] Pfx)? Latest(ConcurrentDictionary<string, List<(string Version, byte[] Pfx)>> store, string name, string? version) =>
        store.TryGetValue(name, out var list)
            ? version is null ? list[^1] : list.Cast<(string Version, byte[] Pfx)?>().FirstOrDefault(v => v!.Value.Version == version)
            : null;

    private static JsonObject Bundle(string vault, string name, (string Version, byte[] Pfx) c)
    {
        using var certificate = X509CertificateLoader.LoadPkcs12(c.Pfx, null);
        return new JsonObject
        {
            ["id"] = $"{vault}/certificates/{name}/{c.Version}",
            ["kid"] = $"{vault}/keys/{name}/{c.Version}",
            ["sid"] = $"{vault}/secrets/{name}/{c.Version}",
            ["x5t"] = Convert.ToBase64String(certificate.GetCertHash()).TrimEnd('=').Replace('+', '-').Replace('/', '_'),
            ["cer"] = Convert.ToBase64String(certificate.RawData),
            ["attributes"] = new JsonObject
            {
                ["enabled"] = true,
                ["nbf"] = new DateTimeOffset(certificate.NotBefore).ToUnixTimeSeconds(),
                ["exp"] = new DateTimeOffset(certificate.NotAfter).ToUnixTimeSeconds(),
            },
            ["policy"] = new JsonObject
            {
                ["id"] = $"{vault}/certificates/{name}/policy",
                ["key_props"] = new JsonObject { ["exportable"] = true, ["kty"] = "RSA", ["key_size"] = 2048, ["reuse_key"] = false },
                ["secret_props"] = new JsonObject { ["contentType"] = "application/x-pkcs12" },
                ["x509_props"] = new JsonObject { ["subject"] = certificate.Subject },
                ["issuer"] = new JsonObject { ["name"] = "Unknown" },
            },
        };
    }

    private static JsonObject Secret(string vault, string name, (string Version, byte[] Pfx) c) => new()
    {
        ["id"] = $"{vault}/secrets/{name}/{c.Version}",
        ["value"] = Convert.ToBase64String(c.Pfx),
        ["contentType"] = "application/x-pkcs12",
        ["kid"] = $"{vault}/keys/{name}/{c.Version}",
        ["managed"] = true,
        ["attributes"] = new JsonObject { ["enabled"] = true },
    };

    private static JsonObject Deleted(string vault, string name, List<(string Version, byte[] Pfx)> versions)
    {
        var bundle = Bundle(vault, name, versions[^1]);
        bundle["recoveryId"] = $"{vault}/deletedcertificates/{name}";
        bundle["deletedDate"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // The purge date is always 90 days ahead, while Key Vault takes the vault's configured
        // retention period.
        bundle["scheduledPurgeDate"] = DateTimeOffset.UtcNow.AddDays(90).ToUnixTimeSeconds();
        return bundle;
    }

    private static (int, JsonObject?) NotFound(string name) => (404, Error("CertificateNotFound", $"A certificate with (name/id) {name} was not found in this key vault."));

    private static JsonObject Error(string code, string message) => new() { ["error"] = new JsonObject { ["code"] = code, ["message"] = message } };

    private static X509Certificate2 CreateTlsCertificate()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=vault.stand-in.test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddDnsName("vault.stand-in.test");
        request.CertificateExtensions.Add(names.Build());
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
        using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pkcs12), null, X509KeyStorageFlags.Exportable);
    }
}
