using Azure.Data.Tables;
using Azure.Data.Tables.Sas;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Configuration;
using Torrinix.Common.Services.Cache;
using Torrinix.Common.Services.HistoricalData.Mappings;
using Torrinix.Providers.Cache;

namespace Torrinix.Common.Tests;

/// <summary>
/// 002's services over Azurite (tests/services/azurite.sh start), registered the way the service stand-in registers them
/// (stubs/GraphService/ProviderRegistration.cs), plus SAS addresses as the device records hand them to the providers.
/// </summary>
internal static class Storage
{
    // Azurite's well-known development account.
    public const string ConnectionString =
        "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;" +
        "AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;" +
        "BlobEndpoint=http://127.0.0.1:10000/devstoreaccount1;QueueEndpoint=http://127.0.0.1:10001/devstoreaccount1;" +
        "TableEndpoint=http://127.0.0.1:10002/devstoreaccount1;";

    public static ServiceProvider Services(Action<IServiceCollection>? more = null)
    {
        var services = new ServiceCollection();
        services.Configure<ConfigurationStorageOptions>(o =>
        {
            o.ConnectionStrings = [ConnectionString];
            o.ContainerName = "eventscatalog";
            o.EventsCatalogSource = "events_catalog.json";
        });
        services.Configure<SelmelixDataStorageOptions>(o => o.ConnectionStrings = [ConnectionString]);
        services.Configure<DataServiceDataStorageOptions>(o => o.ConnectionStrings = [ConnectionString]);
        services.AddHttpClient();
        services.AddSingleton(typeof(IAzureTableBroker<>), typeof(AzureTableBroker<>));
        services.AddSingleton(typeof(IHttpAzureTableBroker<>), typeof(HttpAzureTableBroker<>));
        services.AddSingleton<IAzureBlobBroker, AzureBlobBroker>();
        services.AddSingleton<ICacheProvider, MemoryCacheProvider>();
        services.AddSingleton<IMapper>(_ => new MapperConfiguration(c => c.AddProfile<HistoricalDataMappingProfile>()).CreateMapper());
        more?.Invoke(services);
        return services.BuildServiceProvider();
    }

    /// <summary>A unique table or container name (letters and digits) for one test.</summary>
    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..12];

    /// <summary>A SAS address of a (created) table, as a device record carries it.</summary>
    public static Uri TableSas(string tableName)
    {
        var table = new TableClient(ConnectionString, tableName);
        table.CreateIfNotExists();
        return table.GenerateSasUri(TableSasPermissions.All, DateTimeOffset.UtcNow.AddHours(1));
    }

    /// <summary>A SAS address of a (created) blob container, as a device record carries it.</summary>
    public static BlobContainerClient Container(string containerName, out Uri sas)
    {
        var container = new BlobContainerClient(ConnectionString, containerName);
        container.CreateIfNotExists();
        sas = container.GenerateSasUri(BlobContainerSasPermissions.All, DateTimeOffset.UtcNow.AddHours(1));
        return container;
    }
}
