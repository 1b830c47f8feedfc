/*
 * Describes one PUC by id: AC, DC, C1 and C2 voltages, AC and DC currents, frequency, temperature,
 * one fan and a direction, each reading nullable and under an abbreviated JSON key.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IPuc : IGraphSerializable
{
    /// <summary>
    /// The unique PUC id.
    /// </summary>
    string Id { get; }

    [JsonPropertyName("acvolt")]
    double? AcVoltage { get; }

    [JsonPropertyName("accur")]
    double? AcCurrent { get; }

    [JsonPropertyName("dcvolt")]
    double? DcVoltage { get; }

    [JsonPropertyName("dccur")]
    double? DcCurrent { get; }

    [JsonPropertyName("c1volt")]
    double? C1Voltage { get; }

    [JsonPropertyName("c2volt")]
    double? C2Voltage { get; }

    [JsonPropertyName("freq")]
    double? Frequency { get; }

    [JsonPropertyName("temp")]
    double? Temperature { get; }

    IFan Fan { get; }

    [JsonPropertyName("dir")]
    Puc5Direction? Direction { get; }
}

/// <summary>
/// Unchanged is value zero, but Direction is nullable, so a missing dir stays null rather than
/// Unchanged.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.PascalCase)]
public enum Puc5Direction
{
    Unchanged,
    AcToDc,
    DcToAcV2G,
    DcToAcV2H
}
