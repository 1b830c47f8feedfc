/*
 * Contract for one charging phase: PhaseId, an EvChargingState, start and end times, optional
 * start and end SoC, optional energy in Wh, meter readings, optional trigger and stop reasons, and
 * a trigger source.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Edges;

public interface IPhaseDefinition : IGraphSerializable
{
    EvChargingState ChargingState { get; }

    /// <summary>
    /// The time, SoC and energy members map to the short JSON keys "start", "end", "s_soc", "e_soc"
    /// and "energy".
    /// </summary>
    [JsonPropertyName("end")]
    long EndDate { get; }

    [JsonPropertyName("e_soc")]
    decimal? EndSoC { get; }

    [JsonPropertyName("energy")]
    int? EnergyWh { get; }

    IReadOnlyList<IMeterValueType> MeterValues { get; }

    int PhaseId { get; }

    [JsonPropertyName("start")]
    long StartDate { get; }

    [JsonPropertyName("s_soc")]
    decimal? StartSoC { get; }

    StoppedReason? StoppedReason { get; }

    TriggerReason? TriggerReason { get; }

    ITriggerSource TriggerSource { get; }
}
