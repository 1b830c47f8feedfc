/*
 * Clock details: DifferenceSeconds under JSON key "diff", DstStartTime and DstEndTime as longs,
 * and an int Offset.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface ITimeInfo : IGraphSerializable
{
    [JsonPropertyName("diff")]
    int DifferenceSeconds { get; }

    long DstEndTime { get; }

    long DstStartTime { get; }

    int Offset { get; }
}
