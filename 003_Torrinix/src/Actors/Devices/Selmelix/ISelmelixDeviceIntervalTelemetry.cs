/*
 * Interval telemetry variant: its attribute ties it to DeviceTelemetryType.InInterval, the value
 * the base type's discriminator reads from TelemetryType. It adds meter readings under key "i" and
 * local time under key "lt".
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Devices.Selmelix;

[DeviceTelemetryType(DeviceTelemetryType.InInterval)]
public partial interface ISelmelixDeviceIntervalTelemetry : IDeviceTelemetry
{
    [System.Text.Json.Serialization.JsonPropertyName("i")]
    IMetersInInterval MeterReadings { get; }

    [System.Text.Json.Serialization.JsonPropertyName("lt")]
    DateTimeOffset LocalTime { get; }
}
