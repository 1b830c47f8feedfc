/*
 * Enumerates OCPP log upload states, from Idle through Uploading to Uploaded or a failure outcome,
 * each with an explicit number.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum UploadLogStatus
{
   BadMessage = 0,
   Idle = 1,
   NotSupportedOperation = 2,
   PermissionDenied = 3,
   Uploaded = 4,
   UploadFailure = 5,
   Uploading = 6
}
