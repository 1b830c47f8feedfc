/*
 * Azure Table row for interval telemetry. The keys, ETag and service Timestamp meet ITableEntity,
 * TelemetryTimestamp holds Unix seconds, and MeterReadings is a string payload.
 */
using Azure;
using Azure.Data.Tables;

namespace Torrinix.Common.Services.HistoricalData.Tables;

public class TelemetryInIntervalTableEntity : ITableEntity
{
    public string PartitionKey { get; set; } = string.Empty;

    public string RowKey { get; set; } = string.Empty;

    public ETag ETag { get; set; }

    public long TelemetryTimestamp { get; set; }

    public string MeterReadings { get; set; } = string.Empty;
    
    public DateTimeOffset? Timestamp { get; set; }
}
