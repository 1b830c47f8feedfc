/*
 * Enumerates three charge directions; ACDCV2G, as value zero, is the enum default.
 */
namespace Torrinix.Actors.Devices.Selmelix.Components;

public enum ChargeDirection
{
    ACDCV2G,
    ACDCV2H,
    DCAC
}
