// Part of the Selmelix station stand-in (stubs/Device): `--publish`, what the station's maker publishes and a station does
// not make, done by the signed-in administrator through the project's own calls. Each run releases the next version:
// - a firmware file of the station's model (OS), uploaded to the location the application's firmware store gives
//   (TorrinixApplication.Devices GetFirmwareLocationAsync), which the portal then offers for an OS update;
// - the next version of each app of the store (two forecast apps and a DER flexibility app, the control provider
//   through which the portal sends controls), added as the application's apps and their latest versions: Solar Forecast
//   is sold after its trial period, and each Load Forecast version requires the Solar Forecast version released with it;
// - the events catalog that names the events the station reports (StationEvents), written with 002's blob broker
//   where the service's events catalog provider reads it (the Storage:Configuration section);
// - the tariff and catalog entries the device configuration picks from (a utility's tariff, a battery, a solar panel,
//   a surface type, a UPS), written with 002's tariff provider and table broker where the service's tariff and catalog
//   providers read them.
// `--enroll`: the station's owner is enrolled in the program of each DER flexibility app installed on the station
// (SetEnrollmentStateAsync), as the grid operator enrolls an owner who agreed to it, outside the portal; only then does
// the app carry controls to the station.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Torrinix.Actors;
using HesApplicationType = Torrinix.Actors.Configuration.HesApplicationType;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Actors.Tariffs;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Configuration;
using Torrinix.Common.Services.Cache;
using Torrinix.Common.Services.Catalog.Tables;
using Torrinix.Common.Services.Tariff;
using Torrinix.Graph;
using Torrinix.Providers.Cache;
using Torrinix.Text.Json;

namespace Torrinix.Device;

public static class StationPublisher
{
    private static readonly (string Name, HesApplicationType Type, string Description, Price? Price, string? Requires)[] Apps =
    [
        ("Solar Forecast", HesApplicationType.SolarForecast, "Forecasts the station's solar production for the next day.",
            new Price(4.99m, CurrencyCodes.CAD, "Monthly subscription", PaymentModes.Monthly), null),
        ("Load Forecast", HesApplicationType.LoadForecast, "Forecasts the home's load for the next day, from the solar forecast.", null, "Solar Forecast"),
        ("Grid Flexibility", HesApplicationType.DerFlexibility, "Lets the grid operator send controls to the station.", null, null),
    ];

    public static async Task EnrollAsync(TorrinixGraphClient client, Guid deviceId, ILogger logger, CancellationToken cancellationToken = default)
    {
        foreach (var installation in await client.Devices.Selmelix[deviceId].Applications.Request().Where(x => x.IsRemoved != true || x.IsRemoved == null).GetAsync(cancellationToken))
            if (installation is { Status: ApplicationStatus.Installed, Configuration.Definition: DerFlexibilityAppConfigurationDefinition { EnrollmentState: not EnrollmentState.Enrolled } })
            {
                await client.HesApplicatiosInstallations[installation.Id].Request().SetEnrollmentStateAsync(EnrollmentState.Enrolled, cancellationToken);
                logger.LogInformation("Station {DeviceId} enrolled in {App}.", deviceId, installation.ApplicationName);
            }
    }

    public static async Task PublishAsync(TorrinixGraphClient client, IConfiguration configuration, ILogger logger, CancellationToken cancellationToken = default)
    {
        // Firmware: the next OS version of the station's model.
        var model = DeviceModel.AraDigitalTwin.ToString();
        var released = (await client.TorrinixApplication.Devices.Request().GetFirmwareListAsync(new FirmwareListRequest(model, "OS"), cancellationToken)).Result.Firmwares.Count;
        var firmwareVersion = $"2.{released}.0";
        var location = await client.TorrinixApplication.Devices.Request().GetFirmwareLocationAsync(new FirmwareUploadRequest("os.bin", model, "OS", firmwareVersion), cancellationToken);
        await new Azure.Storage.Blobs.BlobClient(location.Result.Location).UploadAsync(BinaryData.FromString($"Selmelix OS {firmwareVersion} for {model}"), overwrite: true, cancellationToken);
        logger.LogInformation("Firmware {Model} OS {Version} published.", model, firmwareVersion);

        // Apps: each app, then its next version as the latest, with the version of the app it requires.
        var releases = new Dictionary<string, IHesApplicationVersion>();
        foreach (var (name, type, description, price, requires) in Apps)
        {
            var app = (await client.HesApplications.Request().Where(a => a.Name == name).GetAsync(cancellationToken)).FirstOrDefault()
                ?? await client.TorrinixApplication.HesApplications.Request().AddAsync(new HesApplicationDefinition(name, appType: type, category: Categories.Apps,
                    description: description, localizedDescription: new CultureInformation(description)), cancellationToken);
            var versions = await client.HesApplications[app.Id].Versions.Request().GetAsync(cancellationToken);
            var version = $"1.{versions.Count}.0";
            releases[name] = await client.HesApplications[app.Id].Versions.Request().AddAsync(new HesApplicationVersionDefinition(app.Id, app.Name, version,
                deviceModels: [DeviceModel.Ara, DeviceModel.AraDigitalTwin], isLatest: true, price: price, releaseDate: DateTimeOffset.UtcNow,
                releaseNotes: $"{name} {version}", trial: new Trial(30, Periods.Days)), cancellationToken);
            if (requires is not null)
                await client.HesApplications.Versions[releases[name].Id].Dependencies.Request().AddAsync(releases[requires], cancellationToken);
            logger.LogInformation("App {Name} {Version} published.", name, version);
        }

        // The events catalog, where the service reads it.
        var storage = configuration.GetSection("Storage:Configuration").Get<ConfigurationStorageOptions>()!;
        await using var services = new ServiceCollection()
            .Configure<SelmelixDataStorageOptions>(o => o.ConnectionStrings = storage.ConnectionStrings)
            .Configure<ConfigurationStorageOptions>(o => o.ConnectionStrings = storage.ConnectionStrings)
            .AddSingleton<IAzureBlobBroker, AzureBlobBroker>()
            .AddSingleton(typeof(IAzureTableBroker<>), typeof(AzureTableBroker<>))
            .AddSingleton<ICacheProvider, MemoryCacheProvider>()
            .AddSingleton<ITariffProvider, TariffProvider>()
            .BuildServiceProvider();
        var catalog = new EventsCatalog(StationEvents.All.Select(e => new EventType([e.Subsystem], e.Code, new CultureInformation(e.Name), e.Name,
            EventSeverityType.Functional, source: EventSource.Selmelix)), released + 1);
        using var json = new StreamReader(catalog.ToStream());
        await services.GetRequiredService<IAzureBlobBroker>().CreateBlobAsync(await json.ReadToEndAsync(cancellationToken), BlobContentType.Json, storage.EventsCatalogSource, storage.ContainerName, cancellationToken);
        logger.LogInformation("Events catalog of {Count} events published.", StationEvents.All.Length);

        // The tariff and catalog entries of the device configuration, in the tables the service's providers read.
        await services.GetRequiredService<ITariffProvider>().AddTariffAsync(new Tariff(new DateTimeOffset(2025, 1, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds(),
            "Residential time-of-use", "Selmelix Energy", "CA", "Peak 4 pm to 9 pm on weekdays", source: TariffSource.Torrinix), cancellationToken);
        await services.GetRequiredService<IAzureTableBroker<BatteryTableEntity>>().AddOrUpdateAsync("batteries",
            new BatteryTableEntity { PartitionKey = "Selmelix", RowKey = "ESS 13.5 kWh", Id = 1 }, cancellationToken);
        await services.GetRequiredService<IAzureTableBroker<SolarPanelTableEntity>>().AddOrUpdateAsync("solarpanels",
            new SolarPanelTableEntity { PartitionKey = "Selmelix", RowKey = "SP-400", Id = 1, STC = 400, PTC = 372, Technology = "Mono-c-Si", BIPV = "N", Date = "2024", Version = "1" }, cancellationToken);
        await services.GetRequiredService<IAzureTableBroker<SolarPanelSurfaceTypeTableEntity>>().AddOrUpdateAsync("solarpanelssurfacetypes",
            new SolarPanelSurfaceTypeTableEntity { PartitionKey = "Grass", RowKey = "1", AlbedoValue = 0.25 }, cancellationToken);
        await services.GetRequiredService<IAzureTableBroker<UninterruptedPowerSupplyTableEntity>>().AddOrUpdateAsync("uninterruptedpowersupply",
            new UninterruptedPowerSupplyTableEntity { PartitionKey = "Selmelix", RowKey = "UPS 3 kVA", Id = 1 }, cancellationToken);
        logger.LogInformation("Tariff and catalog entries of the device configuration published.");
    }
}
