/*
 * Azure table row for device messages. Its PartitionKey and RowKey are filtered by date range, and
 * Type is matched when a message type is given.
 */
using Azure;
using Azure.Data.Tables;

namespace Torrinix.Common.Services.HistoricalData.Tables;

public class MessageTableEntity : ITableEntity
{
    #region Properties

    public string Error { get; set; }

    /// <inheritdoc />
    public ETag ETag { get; set; }

    /// <inheritdoc />
    public string PartitionKey { get; set; }  = string.Empty;

    /// <inheritdoc />
    public string RowKey { get; set; } = string.Empty;

    public string Request { get; set; }

    public string Result { get; set; }

    /// <inheritdoc />
    public DateTimeOffset? Timestamp { get; set; }

    /// <summary>
    /// Compared with an OData eq clause when a type filter is given; it defaults to empty.
    /// </summary>
    public string Type { get; set; } = string.Empty;

    public string Uid { get; set; } = string.Empty;

    #endregion

    public long MessageTimestamp { get; set; }
}
