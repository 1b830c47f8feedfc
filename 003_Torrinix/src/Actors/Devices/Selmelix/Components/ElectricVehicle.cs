/*
 * Enumerates the charging states and current types reported for vehicles and storage, both tagged
 * JsonStringEnum with PascalCase format.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Components;

[JsonStringEnum(JsonStringEnumFormat.PascalCase)]
public enum ChargingState
{
    /// <summary>
    /// Connected is value zero, so a non-nullable ChargingState left unset, as on
    /// IEnergyStorageSystem, reads as Connected.
    /// </summary>
    Connected,
    Disconnected,
    Charging,
    Discharging,
    Supercharging,
    Unknown,
    AcPhaseOn,
    Booting,
    ChargingPaused,
    Free,
    Full,
    HemsControlled,
    HemsOverridden,
    Idle,
    NotActive,
    NotCharging,
    Ongoing,
    OtherEvseOverridden,
    TransmittingPower,
    Unavailable,
    WaitingForAuthorization,
    WaitingForChargingAvailability,
    WaitingForDemand,
    WaitingForSystemConfiguration
}

[JsonStringEnum(JsonStringEnumFormat.PascalCase)]
public enum EvType
{
    AC,
    DC
}
