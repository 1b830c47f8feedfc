/*
 * Turns a device's raw telemetry into power points in five-minute buckets for GetPowerDataAsync.
 * The method checks the device and the time range, rounds the end time, and returns generated mock
 * points when the device is flagged for mock data. Otherwise it keeps telemetry in the window,
 * sorts it newest first, and groups it by interval key. GetPowerForecastPoint builds one point per
 * group from the group's first sample. That sample holds battery, AC and DC vehicle, home monitor
 * and photovoltaic power, plus energy worked out over the interval.
 */
using System.Collections.Immutable;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Common.Extensions;
using Torrinix.Common.Helpers;
using Torrinix.Common.Simulator;
using Torrinix.Graph.Responses;
using Torrinix.Providers.HistoricalData;
using Torrinix.Providers.HistoricalData.Models;
using Torrinix.Providers.Models;
using Task = System.Threading.Tasks.Task;

namespace Torrinix.Common.Services.HistoricalData;

/// <inheritdoc cref="ISelmelixHistoricalDataProvider" />
public class SelmelixHistoricalDataProviderClient : ISelmelixHistoricalDataProvider
{
    /// <summary>
    /// Sets the bucket width used for rounding the end time and for grouping samples, and gives the
    /// 300 seconds passed to the energy calculation.
    /// </summary>
    private static readonly int IntervalInMinutes = 5;

    #region ISelmelixHistoricalDataProvider Members

    /// <inheritdoc />
    public Task<PagedResult<IMessageModel>> GetMessagesAsync(Guid selmelixId, DateTimeOffset from, DateTimeOffset to,
        string type, int maxPerPage = 50,
        string continuationToken = default, CancellationToken cancellationToken = default)
    {
        throw new NotImplementedException();
    }
    
    /// <inheritdoc />
    public async Task<IReadOnlyList<IPowerForecastPoint>> GetPowerDataAsync(ISelmelixDevice device,
        ImmutableList<SelmelixDeviceTelemetry> deviceTelemetry,
        DateTimeOffset from,
        DateTimeOffset to,
        CancellationToken cancellationToken = default)
    {
        Guard.Throw.ArgumentNullException(device == null, nameof(device));

        // Validation runs on the caller's original values, before the end time is rounded.
        from.ValidateOrderAndPeriod(to, 6);

        to = to.RoundDownToNearestInterval(TimeSpan.FromMinutes(IntervalInMinutes));

        // The mock branch comes before the telemetry checks, so mock devices get points even when
        // no telemetry is supplied.
        if (device.UseMockData == true)
        {
            return await Task.FromResult(
                MockedPowerDataPointsHelper.MockPowerDataPoints(from, to, mockMaxInKw: 5000, addRandomNoise: true));
        }

        // Both null and empty telemetry give an empty list rather than an error.
        if (deviceTelemetry == null || deviceTelemetry.IsEmpty)
        {
            return ImmutableList<IPowerForecastPoint>.Empty;
        }

        var fromUnixTimeMilliseconds = from.ToUnixTimeMilliseconds();
        var toUnixTimeMilliseconds = to.ToUnixTimeMilliseconds();

        // The window is open at from and closed at to, so a sample stamped exactly at from is
        // dropped and one exactly at to is kept. Sorting newest first matters because LINQ GroupBy
        // keeps source order within each group. The first element of each group is therefore its
        // latest sample, and groups come out newest first.
        deviceTelemetry = deviceTelemetry
            .Where(x => x.UnixTimeMilliseconds > fromUnixTimeMilliseconds &&
                        x.UnixTimeMilliseconds <= toUnixTimeMilliseconds)
            .OrderByDescending(x => x.UnixTimeMilliseconds)
            .ToImmutableList();

        return await GetPowerDataPointsAsync(deviceTelemetry).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public Task<PagedResult<ITelemetryModel>> GetTelemetryAsync(Guid selmelixId, DateTimeOffset from,
        DateTimeOffset to, int maxPerPage = 50,
        string continuationToken = default, CancellationToken cancellationToken = default)
    {
        throw new NotImplementedException();
    }

    /// <inheritdoc />
    public Task<PagedResult<ITelemetryInIntervalModel>> GetTelemetryInIntervalAsync(Guid selmelixId, DateTimeOffset from,
        DateTimeOffset to, int maxPerPage = 50,
        string continuationToken = default, CancellationToken cancellationToken = default)
    {
        throw new NotImplementedException();
    }

    #endregion

    #region Utilities

    private static async Task<IReadOnlyList<IPowerForecastPoint>> GetPowerDataPointsAsync(
        ImmutableList<SelmelixDeviceTelemetry> deviceTelemetry)
    {
        return await Task.FromResult(deviceTelemetry
            .GroupBy(x => GetIntervalKey(x.UnixTimeMilliseconds))
            .Select(x => GetPowerForecastPoint(x)).ToImmutableList());
    }

    private static DateTimeOffset GetIntervalKey(long unixTimeMilliseconds)
    {
        // Milliseconds are truncated to whole seconds before rounding, so 1700000123456 ms becomes
        // 1700000123 s. Samples that round to the same value share one key and form one point.
        return DateTimeOffset.FromUnixTimeSeconds((int)(unixTimeMilliseconds / 1000))
            .RoundUpToNearestInterval(TimeSpan.FromMinutes(IntervalInMinutes));
    }

    private static IPowerForecastPoint GetPowerForecastPoint(IGrouping<DateTimeOffset, SelmelixDeviceTelemetry> telemetryData)
    {
        // Only the first sample in the group is used, which after the descending sort is the
        // newest in the interval.
        var telemetryDataFirst = telemetryData.Select(t => t.Data)
            .FirstOrDefault();

        var intervalInSeconds = IntervalInMinutes * 60; // Convert minutes to seconds

        // Uses the first battery with non-negative power, and only that one. With no match, or
        // with no battery list, power and energy are 0 and the state and SOC are null.
        var batteryData =
            telemetryDataFirst?.Selmelix.Battery?.FirstOrDefault(x => x.Power >= 0);
        double batteryPowerInKw = Math.Round(batteryData?.Power ?? 0, 2);

        // Power is rounded first and then negated, so a discharging battery at 3.456 kW reports
        // -3.46.
        if (batteryData?.ChargingState == ChargingState.Discharging)
        {
            batteryPowerInKw = -batteryPowerInKw;
        }

        var batteryChargingState = batteryData?.ChargingState;

        //Convert to kWh
        var batteryEnergyInKwh =
            Math.Round(SimulatorHelperValues.Energy(batteryPowerInKw, intervalInSeconds), 2);
        var batterySoc = batteryData?.SOC;

        // The car value is the first AC vehicle entry.
        var evCarData =
            telemetryDataFirst?.Selmelix.ElectricVehicle?.FirstOrDefault(x => x.Type == EvType.AC);

        double evCarPowerInKw = Math.Round(evCarData?.Power ?? 0, 2);

        // Negation needs both Discharging and a positive value, so a zero or already negative
        // reading keeps its sign.
        if (evCarData?.ChargingState == ChargingState.Discharging && evCarPowerInKw > 0)
        {
            evCarPowerInKw = -evCarPowerInKw;
        }

        var evCarChargingState = evCarData?.ChargingState;

        //Convert to kWh
        var evCarEnergyInKwh =
            Math.Round(SimulatorHelperValues.Energy(evCarPowerInKw, intervalInSeconds), 2);

        // The bus value is the first DC vehicle entry, handled with the same sign rule as the car.
        var evBusData =
            telemetryDataFirst?.Selmelix.ElectricVehicle?.FirstOrDefault(x => x.Type == EvType.DC);

        double evBusPowerInKw = Math.Round(evBusData?.Power ?? 0, 2);

        if (evBusData?.ChargingState == ChargingState.Discharging && evBusPowerInKw > 0)
        {
            evBusPowerInKw = -evBusPowerInKw;
        }

        var evBusChargingState = evBusData?.ChargingState;

        //Convert to kWh
        var evBusEnergyInKwh =
            Math.Round(SimulatorHelperValues.Energy(evBusPowerInKw, intervalInSeconds), 2);

        var evBusSoc = evBusData?.SOC;

        // The point's timestamp is the interval key in Unix seconds, not the sample's own time.
        var unixTimeStamp = telemetryData.Key.ToUnixTimeSeconds();

        return new PowerForecastPoint(
            unixTimeStamp,
            batteryChargingState,
            batteryEnergyInKwh,
            batteryPowerInKw,
            batterySoc,
            evCarChargingState, 
            evCarEnergyInKwh,
            evCarPowerInKw,
            evBusChargingState,
            evBusEnergyInKwh,
            evBusPowerInKw,
            evBusSoc,
            Math.Round(telemetryDataFirst?.HomeEnergyMonitor?.Power ?? 0, 2),
            Math.Round(telemetryDataFirst?.HomeLoadMonitor?.Power ?? 0, 2),
            Math.Round(telemetryDataFirst?.Selmelix.PhotoVoltaic?.FirstOrDefault(x => x.Power >= 0)?.Power ?? 0, 2));
    }

    #endregion
}
