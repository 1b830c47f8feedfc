using Torrinix.Graph;
using System;

namespace Torrinix.Providers.HistoricalData.Models;

/// <summary>
/// Represents telemetry data collected at specific time intervals, including metering readings.
/// </summary>
public interface ITelemetryInIntervalModel : IGraphSerializable
{
    /// <summary>
    /// Gets the metering readings associated with the telemetry data.
    /// </summary>
    string MeterReadings { get; }

    /// <summary>
    /// Gets the timestamp indicating when the telemetry data was recorded.
    /// </summary>
    DateTimeOffset Timestamp { get; }
}
