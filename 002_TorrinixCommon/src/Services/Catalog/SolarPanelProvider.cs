/*
 * Reads the solar panel table through the table broker, maps each row to a SolarPanelModel and
 * keeps the result in the cache provider under one fixed key. The lookups by brand and by model
 * filter that cached sequence instead of querying the table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrinix.Common.Azure;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Catalog.Tables;
using Torrinix.Providers.Cache;

namespace Torrinix.Common.Services.Catalog;

public class SolarPanelProvider : ISolarPanelProvider
{
    private readonly IAzureTableBroker<SolarPanelTableEntity> azureTableBroker;
    private readonly ICacheProvider cacheProvider;
    /// <summary>
    /// One key for the whole panel list, so every lookup shares a single cached entry.
    /// </summary>
    private readonly string cacheKeyPVs = "solarPanels";
    private readonly string tableName;

    public SolarPanelProvider(IAzureTableBroker<SolarPanelTableEntity> azureTableBroker, ICacheProvider cacheProvider, string tableName = "solarpanels")
    {
        this.azureTableBroker = azureTableBroker;
        this.cacheProvider = cacheProvider;
        this.tableName = tableName;
    }

    public async Task<Models.SolarPanelModel?> GetSolarPanelByModelAsync(string brandName, string modelName)
    {
        var lumens = await GetSolarPanelsAsync().ConfigureAwait(false);

        // Exact, case-sensitive match on both names; null when the list is null or nothing
        // matches.
        return lumens?.FirstOrDefault(x => x.BrandName == brandName &&
                                           x.ModelName == modelName);
    }

    public async Task<IEnumerable<Models.SolarPanelModel>?> GetSolarPanelsAsync()
    {
        async Task<IEnumerable<Models.SolarPanelModel>?> Factory()
        {
            // Runs only when the cache provider invokes the factory; a null result from the broker
            // stays null.
            var delcaredTypes = await azureTableBroker.GetAllAsync(tableName);

            return delcaredTypes?.Select(x => x.ToSolarPanelModelMap());
        }

        return await cacheProvider.GetOrAddAsync(cacheKeyPVs, Factory).ConfigureAwait(false);
    }

    public async Task<IEnumerable<Models.SolarPanelModel>?> GetSolarPanelsByBrandAsync(string brandName)
    {
        var solarPanels = await GetSolarPanelsAsync().ConfigureAwait(false);

        // Null when the panel list could not be read; otherwise a deferred filter with exact brand
        // comparison.
        return solarPanels?.Where(x => x.BrandName == brandName);
    }
}
