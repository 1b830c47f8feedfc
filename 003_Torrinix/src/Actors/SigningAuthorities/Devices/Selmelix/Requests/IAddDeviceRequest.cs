using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// Request for a microservice to add a device
/// </summary>
public interface IAddDeviceRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the certificate of the device.
    /// </summary>
    [JsonPropertyName("cer")]
    string Certificate { get; }

    /// <summary>
    /// Gets the device that is being allocated.
    /// </summary>
    ISelmelixDeviceDefinition Device { get; }
}
