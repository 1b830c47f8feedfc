/*
 * An Azure Table Storage row holding one albedo value for a solar panel surface type, mapped to
 * SolarPanelSurfaceTypeModel with its two keys carried as text fields.
 */
using Azure;
using Azure.Data.Tables;
using Torrinix.Common.Services.Catalog.Models;
using System;

namespace Torrinix.Common.Services.Catalog.Tables;

public class SolarPanelSurfaceTypeTableEntity : ISolarPanelSurfaceTypeTableEntity, ITableEntity
{
    /// <summary>
    /// Azure.Data.Tables uses this parameterless constructor when reading rows. Both keys start
    /// empty and AlbedoValue starts at zero.
    /// </summary>
    public SolarPanelSurfaceTypeTableEntity()
    {
        PartitionKey = string.Empty;
        RowKey = string.Empty;
        Timestamp = default(DateTimeOffset?);
        ETag = new ETag(string.Empty);
        AlbedoValue = 0;
    }

    public SolarPanelSurfaceTypeTableEntity(string partitionKey, string rowKey, DateTimeOffset? timestamp, ETag eTag, double albedovalue)
    {
        PartitionKey = partitionKey;
        RowKey = rowKey;
        Timestamp = timestamp;
        ETag = eTag;
        AlbedoValue = albedovalue;
    }

    public double AlbedoValue { get; set; } = default!;
    public ETag ETag { get; set; } = default!;
    public string PartitionKey { get; set; } = default!;
    public string RowKey { get; set; } = default!;
    public DateTimeOffset? Timestamp { get; set; } = default!;
    /// <summary>
    /// Keys map by name: PartitionKey becomes Kind and RowKey becomes Index, so
    /// renaming either key changes the model's text.
    /// </summary>
    public SolarPanelSurfaceTypeModel ToSolarPanelSurfaceTypeModelMap()
    {
        string PartitionKey = this.PartitionKey;
        string RowKey = this.RowKey;
        // Named arguments keep this call correct whatever order the model constructor declares its
        // parameters in. Timestamp and ETag are not carried over.
        return new SolarPanelSurfaceTypeModel (
            albedoValue: AlbedoValue,
            index: RowKey,
            kind: PartitionKey
            );
    }
}
