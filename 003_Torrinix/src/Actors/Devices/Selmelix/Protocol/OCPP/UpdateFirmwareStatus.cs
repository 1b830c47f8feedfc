/*
 * Lists replies to an OCPP firmware update request. Implicit values make Accepted 0, Rejected 1
 * and AcceptedCanceled 2.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum UpdateFirmwareStatus
{
   Accepted,
   Rejected,
   AcceptedCanceled
}
