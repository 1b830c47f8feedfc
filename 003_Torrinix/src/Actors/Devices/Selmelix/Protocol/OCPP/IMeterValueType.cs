/*
 * Meter reading at one moment: a timestamp and its sampled values, mapped to the JSON keys
 * "timestamp" and "sampledValue" rather than the property names.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IMeterValueType : IGraphSerializable
{
    [JsonPropertyName("timestamp")]
    DateTimeOffset DateTime { get; }

    [JsonPropertyName("sampledValue")]
    IReadOnlyList<ITelemetrySampledValue> SampledValues { get; }
}
