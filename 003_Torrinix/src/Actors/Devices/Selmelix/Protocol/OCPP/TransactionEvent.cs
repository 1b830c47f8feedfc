/*
 * Lists OCPP transaction event kinds. With no explicit values, Ended is 0, Started is 1 and
 * Updated is 2.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum TransactionEvent
{
   Ended,
   Started,
   Updated
}
