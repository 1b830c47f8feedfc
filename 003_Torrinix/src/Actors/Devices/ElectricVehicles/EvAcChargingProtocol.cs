/*
 * Names the AC charging protocols, with zero standing for no AC port.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.ElectricVehicles;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum EvAcChargingProtocol
{
    NoACPort = 0,
    J1772 = 1
}
