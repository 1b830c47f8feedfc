/*
 * Integration test for the catalog providers over Azure table storage. It writes one row per
 * catalog table under a fresh brand partition through the table brokers, then reads each row back
 * through its provider. Rows use the brand as PartitionKey and the model as RowKey, which the
 * providers return as BrandName and ModelName. The providers registered here are added to the
 * container that Storage.Services builds, which must also supply the brokers resolved below.
 */
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Catalog;
using Torrinix.Common.Services.Catalog.Tables;

namespace Torrinix.Common.Tests;

/// <summary>The catalogs, read by brand and model from their tables.</summary>
public class CatalogTests
{
    [Fact]
    public async Task Catalogs_AreReadByBrandAndModel()
    {
        using var services = Storage.Services(s => s
            .AddSingleton<IBatteryProvider, BatteryProvider>()
            .AddSingleton<IElectricVehicleProvider, ElectricVehicleProvider>()
            .AddSingleton<ISolarPanelProvider, SolarPanelProvider>()
            .AddSingleton<ISolarPanelSurfaceTypeProvider, SolarPanelSurfaceTypeProvider>()
            .AddSingleton<IUninterruptedPowerSupplyProvider, UninterruptedPowerSupplyProvider>());
        // A unique brand keeps this run's rows apart from other rows in the shared tables. The UPS
        // list is read without a brand, so it is checked with Contains rather than an exact count.
        var brand = Storage.Unique("brand");
        // Each table name must match the table its provider reads, or the lookups below find
        // nothing.
        await services.GetRequiredService<IAzureTableBroker<BatteryTableEntity>>().AddOrUpdateAsync("batteries",
            new BatteryTableEntity { PartitionKey = brand, RowKey = "B-10", Id = 10 });
        await services.GetRequiredService<IAzureTableBroker<ElectricVehicleTableEntity>>().AddOrUpdateAsync("electricvehicles",
            new ElectricVehicleTableEntity { PartitionKey = brand, RowKey = "Model E", UsableBatterySize = 75.5, ReleaseYear = 2024, AcChargerPorts = "Type 2", DcChargerPorts = "CCS", Type = "BEV", Variant = "LR", VehicleType = "Car" });
        await services.GetRequiredService<IAzureTableBroker<SolarPanelTableEntity>>().AddOrUpdateAsync("solarpanels",
            new SolarPanelTableEntity { PartitionKey = brand, RowKey = "P-400", STC = 400, Technology = "Mono-c-Si", BIPV = "N", Date = "2024", Version = "1" });
        await services.GetRequiredService<IAzureTableBroker<SolarPanelSurfaceTypeTableEntity>>().AddOrUpdateAsync("solarpanelssurfacetypes",
            new SolarPanelSurfaceTypeTableEntity { PartitionKey = brand, RowKey = "1", AlbedoValue = 0.35 });
        await services.GetRequiredService<IAzureTableBroker<UninterruptedPowerSupplyTableEntity>>().AddOrUpdateAsync("uninterruptedpowersupply",
            new UninterruptedPowerSupplyTableEntity { PartitionKey = brand, RowKey = "U-3", Id = 3 });

        var battery = await services.GetRequiredService<IBatteryProvider>().GetBatteryByModelAsync(brand, "B-10");
        var vehicles = await services.GetRequiredService<IElectricVehicleProvider>().GetElectricVehiclesByBrandAsync(brand);
        var panel = await services.GetRequiredService<ISolarPanelProvider>().GetSolarPanelByModelAsync(brand, "P-400");
        var albedo = await services.GetRequiredService<ISolarPanelSurfaceTypeProvider>().GetAlbedoValueAsync(brand);
        // Takes no brand, so the result can include rows written by other runs.
        var ups = await services.GetRequiredService<IUninterruptedPowerSupplyProvider>().GetUninterruptedPowerSupplyAsync();

        Assert.Equal((brand, 10, "B-10"), (battery!.BrandName, battery.Id, battery.ModelName));
        Assert.Equal(75.5, Assert.Single(vehicles!).UsableBatterySize);
        Assert.Equal(400, panel!.STC);
        Assert.Equal(0.35, albedo);
        Assert.Contains(ups!, u => u.BrandName == brand && u.ModelName == "U-3" && u.Id == 3);
        // A model with no row yields null rather than an exception.
        Assert.Null(await services.GetRequiredService<IBatteryProvider>().GetBatteryByModelAsync(brand, "missing"));
    }
}
