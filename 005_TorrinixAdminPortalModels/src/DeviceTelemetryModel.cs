namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// The model we return on Telemetry for the device
/// </summary>
public class DeviceTelemetryModel
{
    /// <summary>
    /// Each section is null when that subsystem sent no telemetry, so views must check before
    /// reading its fields.
    /// </summary>
    public DeviceESSTelemetry? EssTelemetry { get; set; }

    public DeviceHomeTelemetry? HomeTelemetry { get; set; }

    public DeviceGridTelemetry? GridTelemetry { get; set; }

    public DevicePVDetails? PVDetails { get; set; }

    public double? TemperatureIn { get; set; }

    public double? TemperatureOut { get; set; }
}
