/*
 * Reads a surface type table through the table broker on every call, with no caching, and maps
 * rows to SolarPanelSurfaceTypeModel objects. The kind name serves as the partition key, and
 * GetAlbedoValueAsync builds on the by-kind query.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Catalog.Tables;

namespace Torrinix.Common.Services.Catalog;

public class SolarPanelSurfaceTypeProvider : ISolarPanelSurfaceTypeProvider
{
    private readonly IAzureTableBroker<SolarPanelSurfaceTypeTableEntity> azureTableBroker;
    private readonly string tableName;

    public SolarPanelSurfaceTypeProvider(IAzureTableBroker<SolarPanelSurfaceTypeTableEntity> azureTableBroker, string tableName = "solarpanelssurfacetypes")
    {
        this.azureTableBroker = azureTableBroker;
        this.tableName = tableName;
    }

    public async Task<double> GetAlbedoValueAsync(string kindName)
    {
        // Takes the first row in the kind's partition, so with several rows the broker's return
        // order decides which albedo is used.
        var surfaceType = (await GetSolarPanelSurfaceTypesByKindAsync(kindName).ConfigureAwait(false))?.FirstOrDefault();

        // 0 when the kind has no rows or the broker returns null.
        return surfaceType?.AlbedoValue ?? 0;
    }

    public async Task<IEnumerable<Models.SolarPanelSurfaceTypeModel>?> GetSolarPanelSurfaceTypesAsync()
    {
        var delcaredTypes = await azureTableBroker.GetAllAsync(tableName);

        return delcaredTypes?.Select(x => x.ToSolarPanelSurfaceTypeModelMap());
    }

    public async Task<IEnumerable<Models.SolarPanelSurfaceTypeModel>?> GetSolarPanelSurfaceTypesByKindAsync(string kindName)
    {
        // The kind name is the partition key, so this returns every row stored in that partition.
        var delcaredTypes = await azureTableBroker.GetByPartitionKeyAsync(tableName, kindName);

        return delcaredTypes?.Select(x => x.ToSolarPanelSurfaceTypeModelMap());
    }
}
