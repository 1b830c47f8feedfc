/*
 * Accepted or Rejected, parsed by name through the string-enum serializer classes.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum]
public enum RequestStartStopStatus
{
    Accepted,
    Rejected
}
