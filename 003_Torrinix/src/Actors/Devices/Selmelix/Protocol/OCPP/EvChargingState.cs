/*
 * Connector charging states; IPhaseDefinition requires one, while OCPP ITransaction makes it
 * nullable.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum]
public enum EvChargingState
{
    Charging,
    EVDetected,
    SuspendedEV,
    SuspendedEVSE,
    Discharging,
    Supercharging,
    Idle,
    Finishing,
    Unavailable
}
