/*
 * Carries an electric vehicle's current battery level, which is null when no level is given.
 */
using Torrinix.Graph;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices.ElectricVehicles;

public interface IElectricVehicleState : IGraphSerializable
{
    int? CurrentBatteryLevel { get; }
}
