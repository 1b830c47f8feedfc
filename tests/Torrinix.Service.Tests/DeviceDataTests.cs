/*
 * Tests the station's data readers and writers through the admin's device request builder, against
 * local development storage. Events and logs are seeded straight into the table or blob container
 * whose name the shared helpers derive from the station id. The activity log is written and read
 * only through the builder. The forecast test reads storage that nothing has written. The energy
 * test posts telemetry through the station's own client, then reads the computed production back
 * as the admin.
 */
using System.IO.Compression;
using Azure;
using Azure.Data.Tables;
using Azure.Storage.Blobs;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Common.Azure.Storage;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Services.SelmelixEvents.Tables;
using Torrinix.Common.Simulator;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The device data the portal reads and writes through 002's providers in its own container, at the locations the
/// service hands out for the device (events, logs, activity log, power forecast, energy production): each through the
/// request builders of the signed-in administrator, against Azurite on 127.0.0.1.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public sealed class DeviceDataTests(ServiceHarness harness)
{
    // Where the station's data lands in the cloud (written here as the cloud's own processing would write it).
    private const string Storage = "UseDevelopmentStorage=true";

    /// <summary>
    /// Returns a new request for the station on each call, made as the signed-in administrator.
    /// </summary>
    private SelmelixDeviceController.RequestBuilder.SelmelixDeviceRequest<SelmelixDevice> Device()
        => harness.Admin.Devices.Selmelix[harness.StationId].Request();

    /// <summary>
    /// The table name comes from the data type and the station id. It is created if it does not
    /// exist, so that the first AddEntityAsync on a new station does not fail.
    /// </summary>
    private async Task<TableClient> TableAsync(SelmelixDataType dataType)
    {
        var table = new TableServiceClient(Storage).GetTableClient(AzureTableEntityHelper.GetStorageNameByDataType(dataType, harness.StationId));
        await table.CreateIfNotExistsAsync();
        return table;
    }

    [Fact]
    public async Task Events_AreReadFilteredByTheirValue()
    {
        var table = await TableAsync(SelmelixDataType.Events);
        var at = DateTimeOffset.UtcNow.AddHours(-1);
        // Two events with the same timestamp differ only in value. The filter below must keep only
        // the GridLost one. Its tech code is formatted from id 2 as "E002".
        foreach (var (value, id) in new[] { ("OverTemperature", 1L), ("GridLost", 2L) })
            await table.AddEntityAsync(new NotifyEventTableEntity(at.ToUnixTimeSeconds().ToString(), value, null, ETag.All, value, "Alarm", false, 1, null,
                "Inverter", at, id, $"E{id:000}", null, "Temperature"));

        var events = await Device().GetEventsAsync(new EventFilter(["GridLost"], pageSize: 10));

        var found = Assert.Single(events.Results);
        Assert.Equal(("GridLost", 2L, "E002"), (found.ActualValue, found.EventId, found.TechCode));
    }

    [Fact]
    public async Task Logs_OfTheDateRangeComeAsOneZip()
    {
        // Log blobs are stored under yyyy/MM/dd prefixes. Today's log falls inside the range from
        // yesterday to today, while the one from five days ago falls outside it.
        var container = new BlobServiceClient(Storage).GetBlobContainerClient(AzureBlobHelper.GetLogContainerName(harness.StationId));
        await container.CreateIfNotExistsAsync();
        var day = DateTimeOffset.UtcNow.Date;
        await container.UploadBlobAsync($"{day:yyyy/MM/dd}/station.log", BinaryData.FromString("boot ok"));
        await container.UploadBlobAsync($"{day.AddDays(-5):yyyy/MM/dd}/station.log", BinaryData.FromString("older"));

        var zip = await Device().GetSelmelixLogsAsync(day.AddDays(-1), day);

        using var archive = new ZipArchive(new MemoryStream(zip));
        var entry = Assert.Single(archive.Entries);
        // The zip entry is named after the blob path with its slashes turned into underscores:
        // "yyyy/MM/dd/station.log" becomes "yyyy_MM_dd_station.log".
        Assert.Equal($"{day:yyyy_MM_dd}_station.log", entry.Name);
        Assert.Equal("boot ok", new StreamReader(entry.Open()).ReadToEnd());
    }

    [Fact]
    public async Task ActivityLog_IsAddedListedEditedAndDeleted()
    {
        var device = Device();
        // The creation time in Unix seconds, together with the category, is the key that the get,
        // update and delete calls below use.
        var createdOn = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        var filter = new SelmelixActivityLogFilter { Title = "Inverter", PageSize = 20 };

        Assert.True(await device.AddSelmelixActivityAsync(new SelmelixActivityLogData(ActorSeed.AdminId(harness).ToString(), createdOn,
            SelmelixActivityLogCategory.Note, "Replaced the fan.", "Inverter service", createdBy: "Portal Administrator")));
        // The Title filter "Inverter" must match only this entry. Any other Inverter entry left on
        // the shared station would break Single here.
        var listed = Assert.Single((await device.GetSelmelixActivitiesAsync(filter)).Results);
        var stored = await device.GetSelmelixActivityAsync(createdOn, SelmelixActivityLogCategory.Note);
        // The record copy changes only the title and keeps the keys, so the update replaces this
        // same entry.
        Assert.True(await device.UpdateSelmelixActivityAsync(stored with { Title = "Inverter fan replaced" }));
        var edited = await device.GetSelmelixActivityAsync(createdOn, SelmelixActivityLogCategory.Note);
        Assert.True(await device.DeleteSelmelixActivityAsync(createdOn, SelmelixActivityLogCategory.Note));

        Assert.Equal(("Inverter service", "Replaced the fan.", createdOn), (listed.Title, listed.Description, listed.CreatedOn));
        Assert.Equal("Inverter fan replaced", edited.Title);
        // Both titles used here contain "Inverter", so an empty result shows that the entry is
        // gone, not that the filter missed it.
        Assert.Empty((await device.GetSelmelixActivitiesAsync(filter)).Results);
    }

    [Fact]
    public async Task PowerForecast_IsReadFromTheForecastLocationOfTheStation()
    {
        var end = DateTimeOffset.UtcNow;

        // No forecast has been written for the new station yet: the reader finds its (empty) container.
        var forecast = await harness.Admin.Devices.Selmelix[harness.StationId].ForecastData.Request().GetPowerDataAsync(end.AddHours(-1), end.AddHours(12));

        Assert.Empty(forecast.Forecast);
        // With no forecast written, the reader returns an empty series and a timestamp of 0.
        Assert.Equal(0, forecast.Timestamp);
    }

    [Fact]
    public async Task EnergyProduction_IsComputedFromTheStationsTelemetry()
    {
        // The window ends a minute ahead, so the telemetry posted just now falls inside both
        // ranges.
        var end = DateTimeOffset.UtcNow.AddMinutes(1);
        var telemetry = SimulatorHelperTelemetry.CreateSelmelixTelemetry(harness.StationId,
            photoVoltaic: SimulatorHelperTelemetry.CreateTelemetrySolarPanel(), essTelemetry: SimulatorHelperTelemetry.CreateTelemetryEnergyStorageSystem());
        // The telemetry is posted through the station's own client, as the device would send it,
        // and it is grouped in the America/Toronto time zone.
        await harness.Station.Devices[harness.StationId].Request().PostTelemetryAsync([
            SimulatorHelperTelemetry.CreateSelmelixTelemetryInInterval(harness.StationId, [telemetry], "America/Toronto")]);

        var daily = await Device().GetEnergyProductionDataAsync(new EnergyProductionFilter(end.AddDays(-7), EnergyDataInterval.Daily, end));
        var hourly = await Device().GetEnergyProductionDataAsync(new EnergyProductionFilter(end.AddHours(-2), EnergyDataInterval.Hourly, end));

        // The daily result is only required to exist, while the hourly one must contain data.
        Assert.NotNull(daily);
        Assert.NotEmpty(hourly);
    }
}
