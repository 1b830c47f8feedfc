using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Catalog.Models;
using Torrinix.Common.Services.Catalog.Tables;
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog;

/// <summary>
/// Represents a class for electric vehicle data.
/// </summary>
public class ElectricVehicleProvider : IElectricVehicleProvider
{
    /// <summary>
    /// Rows are keyed with the brand as the partition key and the model as the row key, matching
    /// the lookups below.
    /// </summary>
    private readonly IAzureTableBroker<ElectricVehicleTableEntity> azureTableBroker;
    private readonly string tableName;

    /// <summary>
    /// Initializes a new instance of object of class for <see cref="ElectricVehicleProvider"/>.
    /// </summary>
    /// <param name="azureTableBroker">The instance of Azure table broker.</param>
    /// <param name="tableName">The Azure table name for electric vehicle data.</param>
    public ElectricVehicleProvider(IAzureTableBroker<ElectricVehicleTableEntity> azureTableBroker, string tableName = "electricvehicles")
    {
        this.azureTableBroker = azureTableBroker;
        // The table name can be overridden and defaults to "electricvehicles".
        this.tableName = tableName;
    }

    /// <inheritdoc />
    public async Task<ElectricVehicleModel?> GetElectricVehicleByModelAsync(string brandName, string modelName)
    {
        // This is a point read on brand and model; if no row exists, null is returned.
        var result = await azureTableBroker.GetAsync(tableName, brandName, modelName);
        return result?.ToElectricVehicleModelMap();
    }

    /// <inheritdoc />
    public async Task<IEnumerable<ElectricVehicleModel>?> GetElectricVehiclesAsync()
    {
        var result = await azureTableBroker.GetAllAsync(tableName);
        // A null result from the broker is returned as null. The projection is lazy, so mapping
        // happens when the caller enumerates.
        return result?.Select(x => x.ToElectricVehicleModelMap());
    }

    /// <inheritdoc />
    public async Task<IEnumerable<ElectricVehicleModel>?> GetElectricVehiclesByBrandAsync(string brandName)
    {
        var result = await azureTableBroker.GetByPartitionKeyAsync(tableName, brandName);
        return result?.Select(x => x.ToElectricVehicleModelMap());
    }
}
