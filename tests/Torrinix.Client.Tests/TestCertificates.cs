/*
 * Builds a two-level certificate chain for tests. A self-signed ECDsa P-256 CA with a random CN
 * signs a leaf whose subject carries the device and tenant ids and whose SAN URI is the audience.
 * The leaf is returned joined to its private key.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Torrinix.Client.Tests;

/// <summary>
/// A device certificate as ClientDeviceContext expects it: ECDsa P-256, subject `CN=device, OU=tenant`, the audience
/// as SAN URI, issued by `CN=issuer`.
/// </summary>
internal static class TestCertificates
{
    public static X509Certificate2 CreateDevice(Guid deviceId, Guid tenantId, Uri audience)
    {
        using var issuerKey = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var issuerRequest = new CertificateRequest($"CN={Guid.NewGuid()}", issuerKey, HashAlgorithmName.SHA256);
        issuerRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        issuerRequest.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(issuerRequest.PublicKey, false));
        // The issuer's validity covers the leaf's, from one day back to thirty days ahead against
        // one hour back to one day ahead. Signing with an issuer certificate accepts only leaf
        // dates inside that window.
        using var issuer = issuerRequest.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));

        using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var request = new CertificateRequest($"CN={deviceId}, OU={tenantId}", key, HashAlgorithmName.SHA256);
        var san = new SubjectAlternativeNameBuilder();
        san.AddUri(audience);
        request.CertificateExtensions.Add(san.Build());
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
        request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(issuer, true, false));
        // The eight random bytes become the serial number. Create returns a certificate without
        // the leaf's private key, so the key is attached by the copy below.
        using var certificate = request.Create(issuer, DateTimeOffset.UtcNow.AddHours(-1), DateTimeOffset.UtcNow.AddDays(1), RandomNumberGenerator.GetBytes(8));
        return certificate.CopyWithPrivateKey(key);
    }
}
