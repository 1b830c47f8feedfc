using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

/// <summary>
/// Response schema for Signing Authority APIs
/// </summary>
public interface IAddDeviceCertificateResponse : IGraphSerializable
{
    /// <summary>
    /// Gets the certificate chain.
    /// </summary>
    [JsonPropertyName("cer")]
    string CertificateChain { get; }

    /// <summary>
    /// Gets the Uri of the signing authority (used as placeholder for Provisioning & Configuration Microservice).
    /// </summary>
    Uri Uri { get; }
}
