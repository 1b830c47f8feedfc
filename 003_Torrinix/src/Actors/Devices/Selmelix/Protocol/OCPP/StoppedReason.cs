/*
 * Enumerates the OCPP reasons a charging transaction stopped, each pinned to an explicit number
 * from 0 to 19.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum StoppedReason
{
   /// <summary>
   /// Because the numbers are explicit, a new reason needs an unused value such as 20, and the
   /// existing values do not shift.
   /// </summary>
   DeAuthorized = 0,
   EmergencyStop = 1,
   EnergyLimitReached = 2,
   EVDisconnected = 3,
   GroundFault = 4,
   ImmediateReset = 5,
   Local = 6,
   LocalOutOfCredit = 7,
   MasterPass = 8,
   Other = 9,
   OvercurrentFault = 10,
   PowerLoss = 11,
   PowerQuality = 12,
   Reboot = 13,
   Remote = 14,
   SOCLimitReached = 15,
   StoppedByEV = 16,
   TimeLimitReached = 17,
   Timeout = 18,
   UnlockCommand = 19
}
