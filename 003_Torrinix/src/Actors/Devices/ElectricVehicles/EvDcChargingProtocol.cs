/*
 * Enumerates EV DC charging connector types, with value zero meaning the vehicle has no DC port.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.ElectricVehicles;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum EvDcChargingProtocol
{
    NoDCPort = 0,
    CCS = 1,
    CHAdeMO = 2
}
