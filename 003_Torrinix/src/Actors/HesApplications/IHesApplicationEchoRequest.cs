using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request to echo a message via the HES application service.
/// </summary>
/// <remarks>This interface is typically used to test connectivity or echo functionality with the HES application
/// server. Implementations should encapsulate the message to be echoed using the EchoMessage property.</remarks>
[ApplicationRequestType(HesApplicationRequestType.EchoRequest)]
public interface IHesApplicationEchoRequest : IHesApplicationRequest
{
    /// <summary>
    /// Gets the message that is echoed back in response to the event.
    /// </summary>
    [JsonPropertyName("data")]
    string EchoMessage { get; }
}
