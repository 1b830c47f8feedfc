/*
 * Builds a power forecast for a device over a time window. If the device asks for mock data,
 * generated points are returned; if no storage location is given, an empty model is returned.
 * Otherwise the JSON blob whose name sorts highest for the start day is downloaded from a blob
 * container. Its points are kept only if they fall inside the window, and each subsystem's power,
 * energy and state of charge is rounded to two decimals. GetPowerDataAsync picks the branch,
 * GetPowerForecastAsync parses and maps the points, and GetLatestSelmelixBlobFileInContainerAsync
 * fetches the raw content.
 */
using System.Collections.Immutable;
using System.Text.Json;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Common.Helpers;
using Torrinix.Common.Simulator;
using Torrinix.Providers.ForecastData;
using Torrinix.Providers.Models;

namespace Torrinix.Common.Services.ForecastData;

public class SelmelixForecastDataProvider : ISelmelixForecastDataProvider
{
    public async Task<IPowerForecastModel> GetPowerDataAsync(ISelmelixDevice device, Uri? forecastDataLocation,
        DateTimeOffset from, DateTimeOffset to, CancellationToken cancellationToken = default)
    {
        Guard.Throw.ArgumentNullException(device is null, nameof(device));

        // The mock branch is checked first, so forecastDataLocation is ignored for mocked devices.
        if (device.UseMockData == true)
        {
            IEnumerable<IPowerForecastPoint> forecastPoints =
                MockedPowerDataPointsHelper.MockPowerDataPoints(from, to);
            return new PowerForecastModel(forecastPoints, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        }

        // With no location, the empty model is stamped with the current time, unlike a missing
        // blob, which gets timestamp 0.
        if (forecastDataLocation is null)
            return new PowerForecastModel(new List<PowerForecastPoint>(), DateTimeOffset.UtcNow.ToUnixTimeSeconds());

        return await GetPowerForecastAsync(forecastDataLocation, from, to, cancellationToken);
    }

    private static async Task<BinaryData?> GetLatestSelmelixBlobFileInContainerAsync(Uri forecastDataLocation,
        DateTimeOffset from, CancellationToken cancellationToken = default)
    {
        BlobContainerClient blobContainer = new(forecastDataLocation);
        // The prefix is the eight-digit year, month and day of from. The caller passes from in
        // UTC, so the prefix follows the UTC day, and only blobs whose names start with it are
        // listed.
        string containerPath = $"{from:yyyyMMdd}";
        // All matching blob names are listed, and the one that sorts highest is chosen.
        BlobItem? latestBlobClient = await blobContainer
            .GetBlobsAsync(cancellationToken: cancellationToken, prefix: containerPath)
            .OrderByDescending(x => x.Name)
            .FirstOrDefaultAsync(cancellationToken);
        // No blob for that day gives null, which the caller turns into an empty model with
        // timestamp 0.
        if (latestBlobClient is null) return null;

        BlobClient blobClient = blobContainer.GetBlobClient(latestBlobClient.Name);
        // The whole blob is downloaded into memory before it is parsed.
        global::Azure.Response<BlobDownloadResult> response = await blobClient.DownloadContentAsync(cancellationToken);

        return response.Value.Content;
    }

    private static async Task<IPowerForecastModel> GetPowerForecastAsync(Uri forecastDataLocation, DateTimeOffset from,
        DateTimeOffset to,
        CancellationToken cancellationToken = default)
    {
        // Only the day of from selects the file, so a window that crosses midnight still reads one
        // file, and points beyond it are simply absent after filtering.
        BinaryData? binaryData =
            await GetLatestSelmelixBlobFileInContainerAsync(forecastDataLocation, from.ToUniversalTime(),
                cancellationToken);

        if (binaryData is null)
            return new PowerForecastModel(new List<PowerForecastPoint>(), 0);

        using Stream stream = binaryData.ToStream();
        JsonDocument jsonDocument = JsonDocument.Parse(stream);
        // Only points between from and to, both inclusive, are kept.
        long fromDateTime = from.ToUniversalTime().ToUnixTimeSeconds();
        long toDateTime = to.ToUniversalTime().ToUnixTimeSeconds();
        SelmelixSubsystemForecast jsonForecastDevice =
            SelmelixSubsystemForecastJsonSerializer.GetSelmelixSubsystemForecast(jsonDocument.RootElement);
        // The step size is converted to whole seconds, with fractions cut off, and is used to turn
        // each point's power into energy for that step.
        long intervalInSeconds = (long)jsonForecastDevice.StepSize.TotalSeconds;
        // Each energy value is computed from the power already rounded to two decimals and is then
        // rounded again. A missing subsystem block yields 0 for its numbers and a null charging
        // state. The result is sorted by timestamp.
        ImmutableList<PowerForecastPoint> forecast = jsonForecastDevice
            .Forecast
            .Where(x => x.ForecastDateUtc >= fromDateTime && x.ForecastDateUtc <= toDateTime)
            .Select(x => new PowerForecastPoint(
                x.ForecastDateUtc,
                x.EssData?.ChargingState,
                SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(SelmelixTelemetryHelper.Round(x.EssData?.Power ?? 0, 2), intervalInSeconds), 2),
                SelmelixTelemetryHelper.Round(x.EssData?.Power ?? 0, 2),
                SelmelixTelemetryHelper.Round(x.EssData?.Soc ?? 0, 2),
                x.EvAcData?.ChargingState,
                SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(SelmelixTelemetryHelper.Round(x.EvAcData?.Power ?? 0, 2), intervalInSeconds), 2),
                SelmelixTelemetryHelper.Round(x.EvAcData?.Power ?? 0, 2),
                x.EvDcData?.ChargingState,
                SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(SelmelixTelemetryHelper.Round(x.EvDcData?.Power ?? 0, 2), intervalInSeconds), 2),
                SelmelixTelemetryHelper.Round(x.EvDcData?.Power ?? 0, 2),
                SelmelixTelemetryHelper.Round(x.EvDcData?.Soc ?? 0, 2),
                SelmelixTelemetryHelper.Round(x.GridData?.Power ?? 0, 2),
                SelmelixTelemetryHelper.Round(x.HomeData?.Power ?? 0, 2),
                SelmelixTelemetryHelper.Round(x.PvData?.Power ?? 0, 2)
            ))
            .OrderBy(x => x.TimeStamp)
            .ToImmutableList();

        // The file's own timestamp is preferred, then the earliest kept point, then 0 when nothing
        // is kept.
        long timestamp = jsonForecastDevice.Timestamp ?? forecast.FirstOrDefault()?.TimeStamp ?? 0;
        return new PowerForecastModel(forecast, timestamp);
    }
}
