/*
 * Runs the Key Vault helpers over HTTPS against KeyVaultStandIn. InitializeAsync starts it on
 * KeyVaultProxy.Port and trusts its TLS certificate so the connection validates. DisposeAsync
 * removes that certificate first, because it reads the certificate from the vault, and only then
 * disposes the vault. The single test imports a certificate with its key, reads it back, purges it
 * and then expects a 404.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Azure;
using Azure.Core;
using Torrinix.Common.Azure.KeyVault;
using Torrinix.Stubs.KeyVault;

namespace Torrinix.Common.Tests;

/// <summary>
/// The Key Vault helpers against the Key Vault stand-in (stubs/KeyVault), reached through its proxy (KeyVaultProxy);
/// its self-signed TLS certificate is trusted for the test's duration (current user's root store).
/// </summary>
public sealed class KeyVaultTests : IAsyncLifetime
{
    private KeyVaultStandIn vault = null!;

    private sealed class AnyToken : TokenCredential
    {
        /// <summary>
        /// Always hands out the same token, valid for one hour from the call, whatever the request
        /// context asks for.
        /// </summary>
        public override AccessToken GetToken(TokenRequestContext requestContext, CancellationToken cancellationToken) => new("token", DateTimeOffset.UtcNow.AddHours(1));

        public override ValueTask<AccessToken> GetTokenAsync(TokenRequestContext requestContext, CancellationToken cancellationToken) => new(GetToken(requestContext, cancellationToken));
    }

    public async Task InitializeAsync()
    {
        vault = await KeyVaultStandIn.StartAsync(KeyVaultProxy.Port);
        using var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        root.Open(OpenFlags.ReadWrite);
        // Only the raw bytes are loaded into the store, so the store holds the certificate without
        // any private key.
        root.Add(X509CertificateLoader.LoadCertificate(vault.TlsCertificate.RawData));
    }

    public async Task DisposeAsync()
    {
        using (var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
        {
            root.Open(OpenFlags.ReadWrite);
            // The certificate is loaded again from the same bytes, so Remove matches the one added
            // in InitializeAsync.
            root.Remove(X509CertificateLoader.LoadCertificate(vault.TlsCertificate.RawData));
        }

        await vault.DisposeAsync();
    }

    [Fact]
    public async Task Certificate_IsImportedReadWithItsKeyAndRemovedWithPurge()
    {
        using var key = RSA.Create(2048);
        using var device = new CertificateRequest("CN=station-1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
        // Reloading through PKCS#12 with the Exportable flag makes the private key exportable,
        // which an import that carries the key needs.
        using var exportable = X509CertificateLoader.LoadPkcs12(device.Export(X509ContentType.Pkcs12), null, X509KeyStorageFlags.Exportable);
        var token = new AnyToken();

        Assert.True(await KeyVaultHelper.ImportCertificateIntoKeyVaultAsync(vault.VaultUri, "station-1", token, exportable));
        using var read = await KeyVaultHelper.GetCertificateFromKeyVaultAsync(vault.VaultUri, "station-1", token);
        Assert.True(await KeyVaultHelper.RemoveCertificateFromKeyVaultAsync(vault.VaultUri, "station-1", token, purge: true));

        // The copy read before removal keeps its thumbprint and private key even after the vault
        // purged the certificate.
        Assert.Equal((device.Thumbprint, true), (read.Thumbprint, read.HasPrivateKey));
        // After the purge the name is gone, so reading it fails with status 404.
        Assert.Equal(404, (await Assert.ThrowsAsync<RequestFailedException>(() => KeyVaultHelper.GetCertificateFromKeyVaultAsync(vault.VaultUri, "station-1", token))).Status);
    }
}
