using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents the response from an HES application control operation, containing status information for the requested
/// operation.
/// </summary>
/// <remarks>This interface defines the structure of the response returned by HES application control operations.
/// The StatusResponse property provides details about the outcome of the operation. Implementations of this interface
/// are typically returned from methods that control or query the status of HES applications.</remarks>
[ApplicationResponseType(HesApplicationResponseType.ControlResponse)]
public interface IHesApplicationControlResponse : IHesApplicationResponse
{
    /// <summary>
    /// Gets the status response from the control operation.
    /// </summary>
    [JsonPropertyName("data")]
    IControlStatusResponse StatusResponse { get; }
}
