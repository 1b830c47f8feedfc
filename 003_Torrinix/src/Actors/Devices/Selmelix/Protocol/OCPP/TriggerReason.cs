/*
 * Enumerates OCPP trigger reasons for a transaction event, numbered explicitly from 0 to 17.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum TriggerReason
{
   Authorized = 0,
   CablePluggedIn = 1,
   ChargingRateChanged = 2,
   ChargingStateChanged = 3,
   Deauthorized = 4,
   EnergyLimitReached = 5,
   EVCommunicationLost = 6,
   EVConnectTimeout = 7,
   MeterValueClock = 8,
   MeterValuePeriodic = 9,
   TimeLimitReached = 10,
   Trigger = 11,
   UnlockCommand = 12,
   /// <summary>
   /// The numbering has no gaps, and StopAuthorized through RemoteStart hold 13 to 17 after
   /// UnlockCommand.
   /// </summary>
   StopAuthorized = 13,
   EVDeparted = 14,
   EVDetected = 15,
   RemoteStop = 16,
   RemoteStart = 17
}
