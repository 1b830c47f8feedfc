// Part of the Selmelix station stand-in (stubs/Device): the station's own certificate, made on first start and kept
// beside the settings so the station keeps its identity across runs.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Torrinix.Authentication.Certificates;

namespace Torrinix.Device;

/// <summary>
/// The certificate ClientDeviceContext signs in with: ECDsa P-256, subject `CN=&lt;device&gt;, OU=&lt;tenant&gt;`, the
/// audience as SAN URI, issued by `CN=&lt;issuer&gt;`. Saved as PKCS#12 (with the key) and as PEM (the public part
/// the service registers for the device).
/// </summary>
public static class StationCertificate
{
    public static X509Certificate2 LoadOrCreate(string path, Guid deviceId, Guid tenantId, Guid issuerId, Uri audience)
    {
        if (File.Exists(path))
        {
            var existing = X509CertificateLoader.LoadPkcs12FromFile(path, null, X509KeyStorageFlags.Exportable);
            if (existing.TryGetObjectIdentifier(out var id) && id == deviceId && existing.NotAfter > DateTime.Now)
                return existing;
            existing.Dispose();
        }

        using var issuerKey = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var issuerRequest = new CertificateRequest($"CN={issuerId}", issuerKey, HashAlgorithmName.SHA256);
        issuerRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        issuerRequest.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(issuerRequest.PublicKey, false));
        using var issuer = issuerRequest.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(2));

        using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var request = new CertificateRequest($"CN={deviceId}, OU={tenantId}", key, HashAlgorithmName.SHA256);
        var san = new SubjectAlternativeNameBuilder();
        san.AddUri(audience);
        request.CertificateExtensions.Add(san.Build());
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
        request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(issuer, true, false));
        using var signed = request.Create(issuer, DateTimeOffset.UtcNow.AddHours(-1), DateTimeOffset.UtcNow.AddYears(1), RandomNumberGenerator.GetBytes(16));
        using var withKey = signed.CopyWithPrivateKey(key);

        File.WriteAllBytes(path, withKey.Export(X509ContentType.Pkcs12));
        File.WriteAllText(Path.ChangeExtension(path, ".pem"), withKey.PemExportPublicKeyCertificate());
        return X509CertificateLoader.LoadPkcs12FromFile(path, null, X509KeyStorageFlags.Exportable);
    }
}
