/*
 * Reads every row of the uninterrupted power supply table through the table broker on each call,
 * with no caching, and maps each to an UninterruptedPowerSupplyModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Catalog.Tables;

namespace Torrinix.Common.Services.Catalog;

public class UninterruptedPowerSupplyProvider : IUninterruptedPowerSupplyProvider
{
    private readonly IAzureTableBroker<UninterruptedPowerSupplyTableEntity> azureTableBroker;
    private readonly string tableName;

    public UninterruptedPowerSupplyProvider(IAzureTableBroker<UninterruptedPowerSupplyTableEntity> azureTableBroker, string tableName = "uninterruptedpowersupply")
    {
        this.azureTableBroker = azureTableBroker;
        this.tableName = tableName;
    }

    public async Task<IEnumerable<Models.UninterruptedPowerSupplyModel>?> GetUninterruptedPowerSupplyAsync()
    {
        var delcaredTypes = await azureTableBroker.GetAllAsync(tableName);

        // Null when the broker returns null; otherwise a deferred mapping evaluated when the
        // caller enumerates it.
        return delcaredTypes?.Select(x => x.ToUninterruptedPowerSupplyModelMap());
    }
}
