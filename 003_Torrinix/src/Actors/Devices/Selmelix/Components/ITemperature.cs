/*
 * Carries an id with nullable In, Out and Temp values, all doubles.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface ITemperature : IGraphSerializable
{
    string Id { get; }

    double? In { get; }

    double? Out { get; }

    double? Temp { get; }
}
