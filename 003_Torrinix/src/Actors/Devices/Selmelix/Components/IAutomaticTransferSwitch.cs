/*
 * Describes switch telemetry: a nullable communication state, nullable electrical readings under
 * short JSON keys, and a relay list.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IAutomaticTransferSwitch : IGraphSerializable
{
    [JsonPropertyName("comms")]
    CommunicationState? CommunicationState { get; }

    [JsonPropertyName("freq")]
    double? Frequency { get; }

    [JsonPropertyName("curL1")]
    double? L1Current { get; }

    [JsonPropertyName("curL2")]
    double? L2Current { get; }

    /// <summary>
    /// Each relay carries its own id and a nullable Closed or Open state from IRelay.
    /// </summary>
    [JsonPropertyName("relays")]
    IReadOnlyList<IRelay> Relays { get; }

    [JsonPropertyName("temp")]
    double? Temperature { get; }

    [JsonPropertyName("voltage")]
    double? Voltage { get; }

}
