// Part of the stand-in for the Torrinix service: registers 002's providers, which the project's controllers take from
// the server context (GetRequiredService) and the catalog routes answer from (CatalogRoutes), with their storage
// settings from the "Storage" section: Azurite on 127.0.0.1 (`UseDevelopmentStorage=true`).
using AutoMapper;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Configuration;
using Torrinix.Common.Services.Cache;
using Torrinix.Common.Services.Catalog;
using Torrinix.Common.Services.ForecastData;
using Torrinix.Common.Services.HistoricalData;
using Torrinix.Common.Services.HistoricalData.Mappings;
using Torrinix.Common.Services.SelmelixActivities;
using Torrinix.Common.Services.SelmelixAnalysis;
using Torrinix.Common.Services.SelmelixEvents;
using Torrinix.Common.Services.SelmelixGetLog;
using Torrinix.Common.Services.Tariff;
using Torrinix.Common.Services.TransactionData;
using Torrinix.Providers;
using Torrinix.Providers.Cache;
using Torrinix.Providers.ForecastData;
using Torrinix.Providers.HistoricalData;

namespace Torrinix.GraphService;

public static class ProviderRegistration
{
    public static IServiceCollection AddTorrinixProviders(this IServiceCollection services, IConfiguration configuration)
    {
        services.Configure<ConfigurationStorageOptions>(configuration.GetSection("Storage:Configuration"));
        services.Configure<SelmelixDataStorageOptions>(configuration.GetSection("Storage:SelmelixData"));
        services.Configure<DataServiceDataStorageOptions>(configuration.GetSection("Storage:DataServiceData"));
        services.AddHttpClient();
        services.AddSingleton(typeof(IAzureTableBroker<>), typeof(AzureTableBroker<>));
        services.AddSingleton(typeof(IHttpAzureTableBroker<>), typeof(HttpAzureTableBroker<>));
        services.AddSingleton<IAzureBlobBroker, AzureBlobBroker>();
        services.AddSingleton<IMapper>(_ => new MapperConfiguration(c => c.AddProfile<HistoricalDataMappingProfile>()).CreateMapper());
        services.AddSingleton<ISelmelixActivityLogProvider, SelmelixActivityLogProvider>();
        services.AddSingleton<ISelmelixHistoricalDataProvider, SelmelixHistoricalDataProvider>();
        services.AddSingleton<ISelmelixAnalysisDataProvider, SelmelixAnalysisDataProvider>();
        services.AddSingleton<IMockSelmelixAnalysisDataProvider, MockSelmelixAnalysisDataProvider>();
        services.AddSingleton<ISelmelixGetLogProvider, SelmelixGetLogProvider>();
        services.AddSingleton<ITransactionDataHandler, TransactionDataHandler>();
        services.AddSingleton<ISelmelixForecastDataProvider, SelmelixForecastDataProvider>();
        services.AddSingleton<ISelmelixEventProvider, SelmelixEventProvider>();
        services.AddSingleton<ICacheProvider, MemoryCacheProvider>();
        services.AddSingleton<ITariffProvider, TariffProvider>();
        services.AddSingleton<IBatteryProvider, BatteryProvider>();
        services.AddSingleton<IElectricVehicleProvider, ElectricVehicleProvider>();
        services.AddSingleton<ISolarPanelProvider, SolarPanelProvider>();
        services.AddSingleton<ISolarPanelSurfaceTypeProvider, SolarPanelSurfaceTypeProvider>();
        services.AddSingleton<IUninterruptedPowerSupplyProvider, UninterruptedPowerSupplyProvider>();
        services.AddSingleton<IEventsCatalogProvider, EventsCatalogProvider>();
        services.AddSingleton<IFirmwareHandler, FirmwareStore>();
        return services;
    }
}
