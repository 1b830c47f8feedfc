/*
 * Enumerates OCPP security event types a charging station can report, ranging from firmware and
 * startup events to authentication, certificate and TLS failures.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum SecurityEvent
{
   /// <summary>
   /// Values are explicit and contiguous from 0 to 17, so reordering the members leaves each number
   /// unchanged.
   /// </summary>
   FirmwareUpdated = 0,
   FailedToAuthenticateAtCsms = 1,
   CsmsFailedToAuthenticate = 2,
   SettingSystemTime = 3,
   StartupOfTheDevice = 4,
   ResetOrReboot = 5,
   SecurityLogWasCleared = 6,
   ReconfigurationOfSecurityParameters = 7,
   MemoryExhaustion = 8,
   InvalidMessages = 9,
   AttemptedReplayAttacks = 10,
   TamperDetectionActivated = 11,
   InvalidFirmwareSignature = 12,
   InvalidFirmwareSigningCertificate = 13,
   InvalidCsmsCertificate = 14,
   InvalidChargingStationCertificate = 15,
   InvalidTLSVersion = 16,
   InvalidTLSCipherSuite = 17
}
