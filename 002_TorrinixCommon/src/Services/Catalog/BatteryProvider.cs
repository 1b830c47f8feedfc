using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Catalog.Models;
using Torrinix.Common.Services.Catalog.Tables;
using Torrinix.Graph;

namespace Torrinix.Common.Services.Catalog;

/// <summary>
/// Represents a class for battery data
/// </summary>
public class BatteryProvider : IBatteryProvider
{
    /// <summary>
    /// Catalogue rows use the brand as the partition key and the model as the row key; the lookups
    /// below depend on that layout.
    /// </summary>
    private readonly IAzureTableBroker<BatteryTableEntity> azureTableBroker;
    private readonly string tableName;

    /// <summary>
    /// Initializes a new instance of object of class for <see cref="BatteryProvider"/>.
    /// </summary>
    /// <param name="azureTableBroker">The instance of Azure table broker.</param>
    /// <param name="tableName">The Azure table name for battery data.</param>
    public BatteryProvider(IAzureTableBroker<BatteryTableEntity> azureTableBroker, string tableName = "batteries")
    {
        this.azureTableBroker = azureTableBroker;
        // The table name can be replaced, for example for tests; it defaults to "batteries".
        this.tableName = tableName;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<BatteryModel>?> GetBatteriesAsync()
    {
        var result = await azureTableBroker.GetAllAsync(tableName);
        // A null result from the broker passes through as null instead of an empty list. Mapping
        // is deferred and runs when the caller enumerates.
        return result?.Select(x => x.ToBatteryModelMap());
    }

    /// <inheritdoc />
    public async Task<IEnumerable<BatteryModel>?> GetBatteriesByBrandAsync(string brandName)
    {
        var result = await azureTableBroker.GetByPartitionKeyAsync(tableName, brandName);
        return result?.Select(x => x.ToBatteryModelMap());
    }

    /// <inheritdoc />
    public async Task<BatteryModel?> GetBatteryByModelAsync(string brandName, string modelName)
    {
        // This is a point read by brand and model; a missing row yields null.
        var result = await azureTableBroker.GetAsync(tableName, brandName, modelName);
        return result?.ToBatteryModelMap();
    }
}
