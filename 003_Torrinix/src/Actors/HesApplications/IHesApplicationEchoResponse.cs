using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a response containing an echoed message from an HES application operation.
/// </summary>
/// <remarks>This interface defines the structure of a response that echoes a message back after processing a
/// request. It is typically used in scenarios where confirmation of message receipt or testing communication with an HES
/// application is required.</remarks>
[ApplicationResponseType(HesApplicationResponseType.EchoResponse)]
public interface IHesApplicationEchoResponse : IHesApplicationResponse
{
    /// <summary>
    /// Gets the message that is echoed back from the source.
    /// </summary>
    [JsonPropertyName("data")]
    string EchoMessage { get; }
}
