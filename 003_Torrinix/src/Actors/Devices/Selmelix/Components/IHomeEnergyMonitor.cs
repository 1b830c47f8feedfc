/*
 * Carries monitor telemetry with the same short keys as the transfer switch, but with a Power
 * reading in place of relays.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IHomeEnergyMonitor : IGraphSerializable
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
    /// With no JsonPropertyName, Power serializes under its own property name.
    /// </summary>
    double? Power { get; }

    [JsonPropertyName("temp")]
    double? Temperature { get; }

    [JsonPropertyName("voltage")]
    double? Voltage { get; }

}
