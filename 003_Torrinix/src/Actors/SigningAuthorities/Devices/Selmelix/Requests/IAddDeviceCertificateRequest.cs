using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// Request for a microservice to add a certificate for an existing device
/// </summary>
public interface IAddDeviceCertificateRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the Certificate Signing Request used to create the Certificate.
    /// </summary>
    [JsonPropertyName("csr")]
    string CertificateRequest { get; }

    /// <summary>
    /// Gets the device that is being allocated.
    /// </summary>
    [JsonPropertyName("device")]
    ISelmelixDevice Device { get; }
}
