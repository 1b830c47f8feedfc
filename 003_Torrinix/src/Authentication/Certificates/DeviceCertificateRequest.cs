using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// Represents a pending device certificate request
/// </summary>
public sealed class DeviceCertificateRequest : IDisposable
{
    /// <summary>
    /// Deconstruction sets both get-only properties. The subject carries the device as CN and the
    /// tenant as OU. This object owns the key, so dispose it after the key is stored.
    /// </summary>
    internal DeviceCertificateRequest(Guid deviceId, Guid tenantId)
    {
        (CertificateRequest, PrivateKey) = CertificateExtensions
            .NewECDsaCertificateRequest(DistinguishedName.ForDevice(deviceId, tenantId));
    }

    /// <summary>
    /// This contains the actual request for a x509 certificate, including signing
    /// </summary>
    public CertificateRequest CertificateRequest { get; }
    
    /// <summary>
    /// This is the PrivateKey that must be safely kept on the device.
    /// </summary>
    public ECDsa PrivateKey { get; }
    
    /// <summary>
    /// Dispose cleans up the PrivateKey, which is needed if it's to be regenerated. Otherwise, it leaks memory.
    /// </summary>
    public void Dispose() => PrivateKey.Dispose();
}
