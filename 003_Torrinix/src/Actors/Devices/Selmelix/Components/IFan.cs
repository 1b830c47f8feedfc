/*
 * Describes one fan by id, with nullable Rpm and Tach readings.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IFan : IGraphSerializable
{
    string Id { get; }

    double? Rpm { get; }

    double? Tach { get; }
}
