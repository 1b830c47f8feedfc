/*
 * Declares the two charging rate units, W and A.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum]
public enum ChargingRateUnit
{
    W,
    A
}
