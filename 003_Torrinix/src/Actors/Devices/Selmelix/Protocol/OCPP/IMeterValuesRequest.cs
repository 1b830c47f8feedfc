/*
 * Meter readings for one EVSE; the list maps to the singular JSON key "meterValue".
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IMeterValuesRequest : IGraphSerializable
{
    long EvseId { get; }

    [JsonPropertyName("meterValue")]
    IReadOnlyList<IMeterValueType> Values { get; }
}
