/*
 * Outcome for a charging profile: Accepted or Rejected.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

[JsonStringEnum]
public enum ChargingProfileStatus
{
    Accepted,
    Rejected
}
