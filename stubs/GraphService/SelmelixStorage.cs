// Part of the stand-in for the Torrinix service: the cloud's hand-out of a device's data locations (the answer to
// SelmelixDataUriRequest, which the project's controller passes on to the service's next handler). It names the
// table, or blob container for diagnostic logs and forecast data (as 002's readers take them), with 002's
// AzureTableEntityHelper.GetStorageNameByDataType, creates it if missing in the storage of the "Storage:SelmelixData"
// section (Azurite on 127.0.0.1), and returns a SAS URI granting the asked permissions, which the caller's 002
// providers then read and write (the portal's from the browser: the storage allows other origins).
// It also stands in for the cloud's analytics of what the stations send (AddAnalyticsAsync): the energy of each interval
// telemetry a station posts is added to the day's row of the device's analytics table, which 002's
// SelmelixAnalysisDataProvider reads for the energy charts' days, weeks and months.
using System.Text.Json;
using Azure.Data.Tables;
using Azure.Data.Tables.Models;
using Azure.Data.Tables.Sas;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Sas;
using Microsoft.Extensions.Options;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Configuration;
using Torrinix.Common.Services.SelmelixAnalysis;
using Torrinix.Common.Services.SelmelixAnalysis.Tables;
using Torrinix.Device;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.GraphService;

public sealed class SelmelixStorage(IOptions<SelmelixDataStorageOptions> options)
{
    private static readonly TimeSpan Lifetime = TimeSpan.FromHours(1);

    private Task? browserAccess;

    private string ConnectionString => options.Value.ConnectionStrings.First();

    public async Task<SelmelixDataUriResponseMessage> LocateAsync(SelmelixDataUriRequestMessage message, CancellationToken cancellationToken)
    {
        await (browserAccess ??= AllowBrowserAsync(cancellationToken));
        var request = message.Request;
        var name = AzureTableEntityHelper.GetStorageNameByDataType(request.DataType, message.ActorId);
        var all = request.Permissions == SelmelixStoragePermissions.All;
        Uri location;
        if (request.DataType is SelmelixDataType.DiagnosticLog or SelmelixDataType.SubSystemForecastData)
        {
            var container = new BlobServiceClient(ConnectionString).GetBlobContainerClient(name);
            await container.CreateIfNotExistsAsync(cancellationToken: cancellationToken);
            var permissions = (BlobContainerSasPermissions)0;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Read)) permissions |= BlobContainerSasPermissions.Read | BlobContainerSasPermissions.List;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Add)) permissions |= BlobContainerSasPermissions.Add | BlobContainerSasPermissions.Create;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Update)) permissions |= BlobContainerSasPermissions.Write;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Delete)) permissions |= BlobContainerSasPermissions.Delete;
            location = container.GenerateSasUri(permissions, DateTimeOffset.UtcNow.Add(Lifetime));
        }
        else
        {
            var table = new TableServiceClient(ConnectionString).GetTableClient(name);
            await table.CreateIfNotExistsAsync(cancellationToken);
            var permissions = (TableSasPermissions)0;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Read)) permissions |= TableSasPermissions.Read;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Add)) permissions |= TableSasPermissions.Add;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Update)) permissions |= TableSasPermissions.Update;
            if (all || request.Permissions.HasFlag(SelmelixStoragePermissions.Delete)) permissions |= TableSasPermissions.Delete;
            location = table.GenerateSasUri(permissions, DateTimeOffset.UtcNow.Add(Lifetime));
        }
        return WireReply.To<SelmelixDataUriResponseMessage>(message, new SelmelixDataUriResponse(location));
    }

    /// <summary>
    /// A telemetry document the station wrote: an interval telemetry's energy in and out of each subsystem (and its
    /// savings) is added to the row of its day, the station's local date, in the device's analytics table.
    /// </summary>
    public async Task AddAnalyticsAsync(JsonElement document, CancellationToken cancellationToken)
    {
        if (document.GetDeviceTelemetryType("t") != DeviceTelemetryType.InInterval)
            return;
        var telemetry = document.GetSelmelixDeviceIntervalTelemetry();
        var energy = telemetry.MapToEnergyProductionDataPoint(string.Empty);
        var table = new TableClient(ConnectionString, AzureTableEntityHelper.GetStorageNameByDataType(SelmelixDataType.Analytics, telemetry.DeviceId));
        await table.CreateIfNotExistsAsync(cancellationToken);
        var (day, key) = (telemetry.LocalTime.ToString(EnergyProductionTableEntityExtension.DateFormat), telemetry.DeviceId.ToString());
        var stored = await table.GetEntityIfExistsAsync<EnergyProductionTableEntity>(day, key, cancellationToken: cancellationToken);
        var row = stored.HasValue ? stored.Value! : new EnergyProductionTableEntity { PartitionKey = day, RowKey = key };
        // The row's columns (EssIn … PvOut, CO2Saving, EnergySaving) are named as the point's.
        foreach (var column in typeof(EnergyProductionTableEntity).GetProperties().Where(p => p.PropertyType == typeof(double?)))
            column.SetValue(row, ((double?)column.GetValue(row) ?? 0) + ((double?)typeof(EnergyProductionDataPoint).GetProperty(column.Name)!.GetValue(energy) ?? 0));
        await table.UpsertEntityAsync(row, TableUpdateMode.Replace, cancellationToken);
    }

    /// <summary>The portal uses the locations from the browser, whose origin is not the storage's: the storage allows it (CORS).</summary>
    private async Task AllowBrowserAsync(CancellationToken cancellationToken)
    {
        var tables = new TableServiceClient(ConnectionString);
        var tableProperties = (await tables.GetPropertiesAsync(cancellationToken)).Value;
        tableProperties.Cors.Clear();
        tableProperties.Cors.Add(new TableCorsRule("*", "GET,PUT,POST,MERGE,DELETE,HEAD,OPTIONS", "*", "*", 3600));
        await tables.SetPropertiesAsync(tableProperties, cancellationToken);

        var blobs = new BlobServiceClient(ConnectionString);
        var blobProperties = (await blobs.GetPropertiesAsync(cancellationToken)).Value;
        blobProperties.Cors = [new BlobCorsRule { AllowedOrigins = "*", AllowedMethods = "GET,PUT,POST,DELETE,HEAD,OPTIONS", AllowedHeaders = "*", ExposedHeaders = "*", MaxAgeInSeconds = 3600 }];
        await blobs.SetPropertiesAsync(blobProperties, cancellationToken);
    }
}
