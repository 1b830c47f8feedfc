/*
 * Declares the comms state, error, two line currents and temperature that the Tempo record reads
 * and writes under the same keys.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface ITempo : IGraphSerializable
{
    /// <summary>
    /// Typed OperationState, so comms holds Closed or Open.
    /// </summary>
    [JsonPropertyName("comms")]
    OperationState? CommunicationState { get; }

    Error? Error { get; }

    [JsonPropertyName("curL1")]
    double? L1Current { get; }

    [JsonPropertyName("curL2")]
    double? L2Current { get; }

    [JsonPropertyName("temp")]
    double? Temperature { get; }
}

[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum Error
{
    None
}
