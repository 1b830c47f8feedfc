/*
 * Six subsystems, matching the six In/Out pairs of IEnergyProductionDataPoint.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum]
public enum EnergySubsystem
{
    Ess,
    EvAc,
    EvDc,
    Grid,
    Home,
    Pv
}
