/*
 * Checks the catalog and events-catalog REST routes of the running service over HTTP. Each test
 * writes rows with a unique key through the service's own table brokers or tariff provider, or
 * uploads a blob to development storage. It then calls the route with a freshly acquired admin
 * bearer token and parses the JSON with the shared readers. Unique keys keep rows from other runs
 * out of the single-item assertions.
 */
using System.Net.Http.Headers;
using System.Text.Json;
using Azure.Storage.Blobs;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Actors;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Tariffs;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.Catalog.Models;
using Torrinix.Common.Services.Catalog.Tables;
using Torrinix.Common.Services.Tariff;
using Torrinix.Device;
using Torrinix.Text.Json;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The catalogs of the device configuration (006 CatalogService and TariffsService) and the events catalog of
/// the devices list (006 EventsCatalogService): their REST routes, asked with the signed-in administrator's token
/// relative to the service's address as the portal asks them, and read with the readers the portal reads them with.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class CatalogRouteTests(ServiceHarness harness)
{
    /// <summary>
    /// Resolves from the running service's container, so the test writes through the same providers
    /// the routes read from.
    /// </summary>
    private T Service<T>() where T : notnull => harness.Service.Services.GetRequiredService<T>();

    /// <summary>
    /// Appends the first 12 hex digits of a new Guid to the prefix, for example "brand" followed by
    /// 12 digits. Each test therefore owns its partition or name.
    /// </summary>
    private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..12];

    /// <summary>
    /// Uses a new HttpClient and a new token for every call, and resolves the route against the
    /// harness's base address. A non-success status throws before any parsing. The JSON document is
    /// disposed on return, so read must copy what it needs out of the element rather than keep it.
    /// </summary>
    private async Task<T> GetAsync<T>(string route, Func<JsonElement, T> read)
    {
        using var client = new HttpClient { BaseAddress = harness.BaseAddress };
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer",
            await UserSignIn.GetAccessTokenAsync(harness.BaseAddress, "torrinix-admin-portal", ServiceHarness.AdminUserName, ServiceHarness.AdminPassword));
        using var response = await client.GetAsync(route);
        response.EnsureSuccessStatusCode();
        using var json = await JsonDocument.ParseAsync(await response.Content.ReadAsStreamAsync());
        return read(json.RootElement);
    }

    [Fact]
    public async Task Tariffs_AreListedByUtility()
    {
        var utility = Unique("utility");
        await Service<ITariffProvider>().AddTariffAsync(new Tariff(1_700_000_000, "Residential", utility, "CA", "Day and night", source: TariffSource.Torrinix));

        var utilities = await GetAsync("devices/selmelix/catalog/tariffs/utilities", j => j.GetStringArray());
        var tariffs = await GetAsync("devices/selmelix/catalog/tariffs/utility?name=" + utility, j => j.GetTariffModelArray());

        // The utilities route lists every utility in the store, so only membership is checked.
        Assert.Contains(utility, utilities);
        // Exactly one tariff is expected, because no other tariff carries this utility name.
        var tariff = Assert.Single(tariffs);
        Assert.Equal(("Residential", "Day and night", utility), (tariff.Name, tariff.Description, tariff.Utility));
    }

    [Fact]
    public async Task Batteries_AreListedByBrand()
    {
        var brand = Unique("brand");
        // The partition key holds the brand and the row key the model name. The route returns them
        // as BrandName and ModelName, as the assertion below shows.
        await Service<IAzureTableBroker<BatteryTableEntity>>().AddOrUpdateAsync("batteries", new BatteryTableEntity { PartitionKey = brand, RowKey = "B-10", Id = 10 });

        var brands = await GetAsync("devices/selmelix/catalog/batteries/brands", j => j.GetStringArray());
        var batteries = await GetAsync("devices/selmelix/catalog/batteries/brand?brandName=" + brand, BatteryModelJsonSerializer.GetBatteryModelArray);

        Assert.Contains(brand, brands);
        // The is var pattern always matches. It only names the single battery so that its fields
        // fit into one tuple comparison.
        Assert.Equal((brand, "B-10", 10), Assert.Single(batteries) is var b ? (b.BrandName, b.ModelName, b.Id) : default);
    }

    [Fact]
    public async Task SolarPanels_AreListedByBrand()
    {
        var brand = Unique("brand");
        await Service<IAzureTableBroker<SolarPanelTableEntity>>().AddOrUpdateAsync("solarpanels",
            new SolarPanelTableEntity { PartitionKey = brand, RowKey = "P-400", STC = 400, Technology = "Mono-c-Si", BIPV = "N", Date = "2024", Version = "1" });

        var brands = await GetAsync("devices/selmelix/catalog/solarpanels/brands", j => j.GetStringArray());
        var panels = await GetAsync("devices/selmelix/catalog/solarpanels/brand?brandName=" + brand, SolarPanelModelJsonSerializer.GetSolarPanelModelArray);

        Assert.Contains(brand, brands);
        Assert.Equal(("P-400", 400), Assert.Single(panels) is var p ? (p.ModelName, p.STC) : default);
    }

    [Fact]
    public async Task SurfaceTypesUninterruptedPowerSuppliesAndElectricVehicles_AreListed()
    {
        var brand = Unique("brand");
        // For surface types, the partition key comes back as Kind, as the assertion below shows.
        await Service<IAzureTableBroker<SolarPanelSurfaceTypeTableEntity>>().AddOrUpdateAsync("solarpanelssurfacetypes",
            new SolarPanelSurfaceTypeTableEntity { PartitionKey = brand, RowKey = "1", AlbedoValue = 0.35 });
        await Service<IAzureTableBroker<UninterruptedPowerSupplyTableEntity>>().AddOrUpdateAsync("uninterruptedpowersupply",
            new UninterruptedPowerSupplyTableEntity { PartitionKey = brand, RowKey = "U-3", Id = 3 });
        await Service<IAzureTableBroker<ElectricVehicleTableEntity>>().AddOrUpdateAsync("electricvehicles",
            new ElectricVehicleTableEntity { PartitionKey = brand, RowKey = "Model E", UsableBatterySize = 75.5, ReleaseYear = 2024, AcChargerPorts = "Type 2", DcChargerPorts = "CCS", Type = "BEV", Variant = "LR", VehicleType = "Car" });

        // These three routes take no brand and list every row, so the assertions below look for
        // the new rows with Contains rather than Single.
        var surfaces = await GetAsync("devices/selmelix/catalog/solarpanelssurfacetypes", SolarPanelSurfaceTypeModelJsonSerializer.GetSolarPanelSurfaceTypeModelArray);
        var supplies = await GetAsync("devices/selmelix/catalog/uninterruptedpowersupply", UninterruptedPowerSupplyModelJsonSerializer.GetUninterruptedPowerSupplyModelArray);
        var vehicles = await GetAsync("devices/selmelix/catalog/electricvehicles", ElectricVehicleModelJsonSerializer.GetElectricVehicleModelArray);

        Assert.Contains(surfaces, s => s.Kind == brand && s.AlbedoValue == 0.35);
        Assert.Contains(supplies, u => u.BrandName == brand && u.ModelName == "U-3" && u.Id == 3);
        Assert.Contains(vehicles, v => v.BrandName == brand && v.UsableBatterySize == 75.5);
    }

    [Fact]
    public async Task EventsCatalog_IsReadFromItsBlob()
    {
        var code = Unique("code");
        // The development storage connection string points at the local emulator. The container is
        // created if it does not exist yet.
        var container = new BlobContainerClient("UseDevelopmentStorage=true", "configuration");
        await container.CreateIfNotExistsAsync();
        // The service reads a single events_catalog.json blob, and this overwrites it. The fresh
        // code is what keeps the lookup below unambiguous. The cast picks the Stream overload of
        // UploadAsync.
        await container.GetBlobClient("events_catalog.json").UploadAsync((Stream)new EventsCatalog(
            [new EventType([Subsystem.ESS], code, new CultureInformation("Battery fault", "Défaut de batterie"), "event" + code, EventSeverityType.Major, [])], 1).ToStream(), overwrite: true);

        var catalog = await GetAsync("devices/selmelix/eventscatalog", j => j.GetEventsCatalog());

        // The event is found by its unique code, and its English description is checked.
        Assert.Equal("Battery fault", Assert.Single(catalog.Events, e => e.Code == code).Description.CultureEnglish);
    }
}
