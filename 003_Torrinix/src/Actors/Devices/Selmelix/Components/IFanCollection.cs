/*
 * Groups fans into exhaust and intake lists, under the JSON keys exhaust and Intake as written.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IFanCollection : IGraphSerializable
{
    [JsonPropertyName("exhaust")]
    IReadOnlyList<IFan> Exhaust { get; }

    [JsonPropertyName("Intake")]
    IReadOnlyList<IFan> Intake { get; }
}
