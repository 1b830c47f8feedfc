/*
 * An Azure Table Storage row for an uninterruptible power supply that holds only an integer Id
 * beside the ITableEntity members, and maps to UninterruptedPowerSupplyModel.
 */
using Azure;
using Azure.Data.Tables;
using Torrinix.Common.Services.Catalog.Models;
using System;

namespace Torrinix.Common.Services.Catalog.Tables;

public class UninterruptedPowerSupplyTableEntity : IUninterruptedPowerSupplyTableEntity, ITableEntity
{
    /// <summary>
    /// Azure.Data.Tables uses this parameterless constructor when reading rows.
    /// </summary>
    public UninterruptedPowerSupplyTableEntity()
    {
        PartitionKey = string.Empty;
        RowKey = string.Empty;
        Timestamp = default(DateTimeOffset?);
        ETag = new ETag(string.Empty);
        Id = 0;
    }

    public UninterruptedPowerSupplyTableEntity(string partitionKey, string rowKey, DateTimeOffset? timestamp, ETag eTag, int id)
    {
        PartitionKey = partitionKey;
        RowKey = rowKey;
        Timestamp = timestamp;
        ETag = eTag;
        Id = id;
    }

    public ETag ETag { get; set; } = default!;
    public int Id { get; set; } = default!;
    public string PartitionKey { get; set; } = default!;
    public string RowKey { get; set; } = default!;
    public DateTimeOffset? Timestamp { get; set; } = default!;

    /// <summary>
    /// This is a positional call with PartitionKey first, Id second and RowKey third. Both keys are
    /// strings, so swapping them would still compile. Timestamp and ETag are dropped.
    /// </summary>
    public UninterruptedPowerSupplyModel ToUninterruptedPowerSupplyModelMap()
    {
        string PartitionKey = this.PartitionKey;
        string RowKey = this.RowKey;

        return new UninterruptedPowerSupplyModel(
            PartitionKey,
            Id,
            RowKey
        );
    }
}
