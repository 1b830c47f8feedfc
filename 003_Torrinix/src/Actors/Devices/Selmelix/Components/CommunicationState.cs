/*
 * Connection states for switch, monitor and PV telemetry; Online is value zero.
 */
namespace Torrinix.Actors.Devices.Selmelix.Components;

public enum CommunicationState
{
    Online,
    Offline,
    Disabled
}
