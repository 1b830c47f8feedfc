using System.Text.Json.Serialization;
using Torrinix.Actors.Devices;
using Torrinix.Authentication.Certificates;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to add a certificate to an Edge Device.
/// </summary>
public interface IAddDeviceCertificateRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the certificate.
    /// </summary>
    [JsonPropertyName("cer")]
    ICertificate Certificate { get; }
    /// <summary>
    /// Gets the device.
    /// </summary>
    IEdgeDevice Device { get; }
}
