/*
 * Table row type for a battery catalog, carrying the standard table entity keys plus an Id. It
 * converts itself to a BatteryModel in which the partition key holds the storage source and the
 * row key its model.
 */
using System;
using Azure;
using Azure.Data.Tables;
using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.Common.Services.Catalog.Tables;

public class BatteryTableEntity : IBatteryTableEntity, ITableEntity
{
    /// <summary>
    /// Lets Azure.Data.Tables create instances when reading rows; keys start as empty strings and
    /// the ETag as an empty value.
    /// </summary>
    public BatteryTableEntity()
    {
        PartitionKey = string.Empty;
        RowKey = string.Empty;
        Timestamp = default;
        ETag = new ETag(string.Empty);
        Id = 0;
    }

    public BatteryTableEntity(string partitionKey, string rowKey, DateTimeOffset? timestamp, ETag eTag, int id)
    {
        PartitionKey = partitionKey;
        RowKey = rowKey;
        Timestamp = timestamp;
        ETag = eTag;
        Id = id;
    }

    public ETag ETag { get; set; }

    public int Id { get; set; }

    public string PartitionKey { get; set; }

    public string RowKey { get; set; }

    public DateTimeOffset? Timestamp { get; set; }

    /// <summary>
    /// Mapping from BatteryTableEntity to BatteryModel.
    /// </summary>
    public BatteryModel ToBatteryModelMap()
    {
        var electricStorageSource = PartitionKey;
        var electricStorageSourceModel = RowKey;

        // Passes partition key, Id and row key in that order to the model constructor.
        return new BatteryModel(electricStorageSource, Id, electricStorageSourceModel);
    }
}
