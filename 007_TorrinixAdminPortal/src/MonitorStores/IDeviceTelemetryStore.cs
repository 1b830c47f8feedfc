using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.MonitorStores;

/// <summary>
/// Defines the contract for a device telemetry store, which is responsible for storing and providing access to device telemetry data.
/// </summary>
public interface IDeviceTelemetryStore : IMonitorStore
{
    /// <summary>
    /// Gets the latest device telemetry data.
    /// </summary>
    ISelmelixDeviceTelemetryView? ResponseDeviceTelemetry { get; }

    /// <summary>
    /// Event triggered when the device telemetry data changes.
    /// </summary>
    event Action OnResultDeviceTelemetryChange;
}

/// <summary>
/// Defines the contract for a monitor store, which is responsible for monitoring data changes and notifying subscribers when changes occur.
/// </summary>
public interface IMonitorStore
{
    /// <summary>
    /// Starts monitoring for data changes.
    /// </summary>
    void StartMonitoring();

    /// <summary>
    /// Stops monitoring for data changes.
    /// </summary>
    void StopMonitoring();
}
