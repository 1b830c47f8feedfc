/*
 * The same six kinds as EnergySubsystem, but ESS and PV are upper case.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum]
public enum EdgeDeviceType
{
    ESS,
    EvAc,
    EvDc,
    Grid,
    Home,
    PV
}
