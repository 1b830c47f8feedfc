using Torrinix.Graph;

namespace Torrinix.Providers.HistoricalData.Models;

/// <summary>
/// Represents telemetry data, including its content and timestamp information.
/// </summary>
public interface ITelemetryModel : IGraphSerializable
{
    /// <summary>
    /// Gets the telemetry data associated with this record.
    /// </summary>
    string Data { get; }

    /// <summary>
    /// Gets the timestamp indicating when the telemetry data was recorded.
    /// </summary>
    DateTimeOffset Timestamp { get; }
}
