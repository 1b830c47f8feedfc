using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

[DeviceTelemetryType(DeviceTelemetryType.Complete)]
public partial interface ISelmelixDeviceTelemetry : IDeviceTelemetry
{
    /// <summary>
    /// Timestamp and the inherited UnixTimeMilliseconds both map to "ts", so they share one key.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("data")]
    ITelemetryData Data { get; }

    /// <summary>
    ///     Unix time stamp in ms when the data object was generated.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("ts")]
    long Timestamp { get; }
}
