/*
 * Reports a DER's availability as durations, reserve percentages, and StatWAvail and StatVarAvail
 * figures, stamped with a reading time.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

[AddTypeDiscriminator]
public interface IDERAvailability : IGraphSerializable
{
    [JsonPropertyName("availabilityDuration")]
    uint? AvailabilityDuration { get; }

    [JsonPropertyName("maxChargeDuration")]
    uint? MaxChargeDuration { get; }

    /// <summary>
    /// ReadingTime is the only non-nullable member, so every reading has a time while any other
    /// figure may be absent.
    /// </summary>
    [JsonPropertyName("readingTime")]
    long ReadingTime { get; }

    [JsonPropertyName("reserveChargePercent")]

    ushort? ReserveChargePercent { get; }

    [JsonPropertyName("reservePercent")]
    ushort? ReservePercent { get; }

    [JsonPropertyName("statVarAvail")]
    double? StatVarAvail { get; }

    [JsonPropertyName("statWAvail")]
    double? StatWAvail { get; }
}
