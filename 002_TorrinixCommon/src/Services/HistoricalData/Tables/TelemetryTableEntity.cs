/*
 * Azure Table row for telemetry. The keys, ETag and service Timestamp meet ITableEntity,
 * TelemetryTimestamp holds Unix seconds, and Data holds the payload as text.
 */
using Azure;
using Azure.Data.Tables;

namespace Torrinix.Common.Services.HistoricalData.Tables;

public class TelemetryTableEntity : ITableEntity
{
    public string PartitionKey { get; set; } = string.Empty;

    public string RowKey { get; set; } = string.Empty;

    public ETag ETag { get; set; }

    public long TelemetryTimestamp { get; set; }
    
    public string Data { get; set; } = string.Empty;

    public DateTimeOffset? Timestamp { get; set; }
}
