using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring.Actions;

/// <summary>
///     Enum for the phase mode of the device.
/// </summary>
[Flags]
enum PhaseMode
{
    /// <summary>
    /// Despite the Flags attribute, these are plain sequential values. START_CHARGING is 0, and
    /// combining members with bitwise OR yields other members, for example 1 | 2 gives 3.
    /// </summary>
    START_CHARGING = 0,
    STOP_CHARGING = 1,
    RESET_CHARGING = 2,
    START_SUPERCHARGING = 3,
    STOP_SUPERCHARGING = 4,
    RESET_SUPERCHARGING = 5,
    START_DISCHARGING = 6,
    STOP_DISCHARGING = 7,
    RESET_DISCHARGING = 8,
}
