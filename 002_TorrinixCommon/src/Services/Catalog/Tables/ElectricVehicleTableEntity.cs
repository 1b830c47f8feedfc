/*
 * An Azure Table Storage row for an electric vehicle that converts to ElectricVehicleModel. It
 * carries the ITableEntity members (PartitionKey, RowKey, Timestamp, ETag) next to the vehicle
 * data. ToElectricVehicleModelMap copies the data and both keys into the model and leaves
 * Timestamp and ETag behind.
 */
using Azure;
using Azure.Data.Tables;
using Torrinix.Common.Services.Catalog.Models;
using System;

namespace Torrinix.Common.Services.Catalog.Tables;

public class ElectricVehicleTableEntity : IElectricVehicleTableEntity, ITableEntity
{
    /// <summary>
    /// Azure.Data.Tables needs a parameterless constructor to create entities from query results.
    /// This one sets strings to empty, numbers to zero and Id to the empty Guid, so no string
    /// property starts as null.
    /// </summary>
    public ElectricVehicleTableEntity()
    {
        PartitionKey = string.Empty;
        RowKey = string.Empty;
        Timestamp = default(DateTimeOffset?);
        ETag = new ETag(string.Empty);
        AcChargerPorts = string.Empty;
        AvgEnergyConsumption = 0;
        DcChargerPorts = string.Empty;
        Id = default(Guid);
        ReleaseYear = 0;
        Type = string.Empty;
        UsableBatterySize = 0;
        Variant = string.Empty;
        VehicleType = string.Empty;
    }

    /// <summary>
    /// The two keys, Timestamp and ETag come first, followed by the vehicle fields in alphabetical
    /// order.
    /// </summary>
    public ElectricVehicleTableEntity(string partitionKey, string rowKey, DateTimeOffset? timestamp, ETag eTag, string acChargerPorts, double avgEnergyConsumption, string dcChargerPorts, Guid id, int releaseYear, string type, double usableBatterySize, string variant, string vehicleType)
    {
        PartitionKey = partitionKey;
        RowKey = rowKey;
        Timestamp = timestamp;
        ETag = eTag;
        AcChargerPorts = acChargerPorts;
        AvgEnergyConsumption = avgEnergyConsumption;
        DcChargerPorts = dcChargerPorts;
        Id = id;
        ReleaseYear = releaseYear;
        Type = type;
        UsableBatterySize = usableBatterySize;
        Variant = variant;
        VehicleType = vehicleType;
    }

    public ETag ETag { get; set; }
    public string PartitionKey { get; set; }
    public string RowKey { get; set; }
    public DateTimeOffset? Timestamp { get; set; }
    public string AcChargerPorts { get; set; }
    public double AvgEnergyConsumption { get; set; }
    public string DcChargerPorts { get; set; }
    public Guid Id { get; set; }
    public int ReleaseYear { get; set; }
    public string Type { get; set; }
    public double UsableBatterySize { get; set; }
    public string Variant { get; set; }
    public string VehicleType { get; set; }

    /// <summary>
    /// The arguments are positional, with PartitionKey third and RowKey sixth, so this call must
    /// follow the model constructor's parameter order exactly.
    /// </summary>
    public ElectricVehicleModel ToElectricVehicleModelMap()
    {
        string PartitionKey = this.PartitionKey;
        string RowKey = this.RowKey;
        return new ElectricVehicleModel(
            AcChargerPorts,
            AvgEnergyConsumption,
            PartitionKey,
            DcChargerPorts,
            Id,
            RowKey,
            ReleaseYear,
            Type,
            UsableBatterySize,
            Variant,
            VehicleType
        );
    }
}
