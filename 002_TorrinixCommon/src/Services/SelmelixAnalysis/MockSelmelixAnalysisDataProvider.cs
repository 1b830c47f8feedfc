/*
 * Serves energy analysis data for a device from telemetry it generates itself, one
 * SelmelixDeviceIntervalTelemetry record per local day built through SimulatorHelperTelemetry. The
 * DeviceIntervalTelemetryTo conversions group records into interval buckets and sum each meter
 * reading per bucket. Each bucket is keyed by a start and an end date from GetIntervalDateGroup.
 * GetEnergyProductionAsync is the hub: GetEnergyNetZeroAsync and GetEnergySavingAsync call it and
 * then fold or regroup its output. The two obsolete methods skip telemetry and emit random stepped
 * points, sharing the intervalInMinutes field with RoundUpToNearestInterval.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Extensions;
using Torrinix.Common.Simulator;
using Torrinix.Providers;
using System.Collections.Immutable;

namespace Torrinix.Common.Services.SelmelixAnalysis;

/// <summary>
/// Implements both provider interfaces in one class, so a caller holding either interface gets the
/// same generated data; the only instance state is the fixed step length, so calls do not depend on
/// each other.
/// </summary>
public class MockSelmelixAnalysisDataProvider : IMockSelmelixAnalysisDataProvider, ISelmelixAnalysisDataProvider
{
    /// <summary>
    /// Step length for the obsolete mock points and also the grid their start and end are rounded
    /// up to, so changing it changes point spacing and alignment together.
    /// </summary>
    private readonly int intervalInMinutes = 60;
    /// <summary>
    /// Rounds dt up to the next multiple of d, counted in the clock ticks of dt's own offset, and
    /// keeps that offset. For d = 60 minutes, 10:05 becomes 11:00 while 10:00 stays 10:00. Adding
    /// d.Ticks - 1 before the integer division only pushes values that are not already on the grid
    /// into the next step.
    /// </summary>
    public static DateTimeOffset RoundUpToNearestInterval(DateTimeOffset dt, TimeSpan d)
    {
        // A zero span would make the division below divide by zero, so it is rejected first.
        Guard.Throw.ArgumentNullException(d.Ticks == 0, "TimeSpan ticks should not be zero");
        return new DateTimeOffset((dt.Ticks + d.Ticks - 1) / d.Ticks * d.Ticks, dt.Offset);
    }

    /// <summary>
    /// Turns telemetry records into full production points, one per interval bucket. Records are
    /// grouped by an anonymous key of bucket start and end, so they share a point only when both
    /// dates match. fromDate is given to GetIntervalDateGroup for the start key and toDate for the
    /// end key. Each meter sum is built from nullable values, where Enumerable.Sum skips nulls, and
    /// is unwrapped with GetValueOrDefault, so a missing subsystem contributes zero instead of
    /// failing.
    /// </summary>
    public IEnumerable<IEnergyProductionDataPoint> DeviceIntervalTelemetryToEnergyProduction(
        ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList,
        DateTimeOffset fromDate,
        DateTimeOffset toDate,
        string deviceTimeZone,
        EnergyDataInterval energyDataInterval = EnergyDataInterval.Monthly,
        CancellationToken cancellationToken = default)
    {
        // Null and empty input both give an empty list, so callers never receive null.
        if (deviceIntervalTelemetryList == null || deviceIntervalTelemetryList.IsEmpty)
        {
            return new List<IEnergyProductionDataPoint>(0);
        }

        // The query is materialized with ToList, so grouping runs once here and not again on each
        // enumeration by the caller.
        return deviceIntervalTelemetryList
            .GroupBy(x =>
                new
                {
                    startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                        IntervalDateType.Start, fromDate, deviceTimeZone),
                    endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                        IntervalDateType.End, toDate, deviceTimeZone)
                })
            .Select(e =>
                {
                    // The point constructor takes the end timestamp first and the start second,
                    // both as Unix seconds of the bucket key; every summed field is then rounded
                    // with precision 2.
                    var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                    return new EnergyProductionDataPoint(
                        e.Key.endDate.ToUnixTimeSeconds(),
                        fromDateUnixTimestamp,
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Co2Saving)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EnergySaving)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.In)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.Out)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.In)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.Out)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.In)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.Out)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.In)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.Out)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.In)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.Out)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.In)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.Out)
                            .GetValueOrDefault(), 2)
                    );
                }
            ).ToList();
    }

    /// <summary>
    /// Uses the same bucketing as DeviceIntervalTelemetryToEnergyProduction, but each point carries
    /// only the In and Out sums of the one subsystem chosen by energySubsystem. Ess maps to the
    /// Battery readings and Pv to PhotoVoltaic.
    /// </summary>
    public IEnumerable<IEnergyProductionSinglePoint> DeviceIntervalTelemetryToEnergyProductionSinglePoint(
        ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList,
        DateTimeOffset fromDate,
        DateTimeOffset toDate,
        EnergySubsystem energySubsystem,
        string deviceTimeZone,
        EnergyDataInterval energyDataInterval = EnergyDataInterval.Monthly,
        CancellationToken cancellationToken = default)
    {
        if (deviceIntervalTelemetryList == null || deviceIntervalTelemetryList.IsEmpty)
        {
            // Null or empty input returns before the subsystem switch, so even an unrecognized
            // subsystem gives an empty list here instead of throwing.
            return new List<IEnergyProductionSinglePoint>(0);
        }

        // Unlike the other conversions, the chosen query is not followed by ToList, so it runs
        // when the caller enumerates it and again on every further enumeration.
        IEnumerable<EnergyProductionSinglePoint> result;
        switch (energySubsystem)
        {
            case EnergySubsystem.Ess:
                // Each case repeats the same grouping key; only the pair of meter readings summed
                // into the point differs.
                result = deviceIntervalTelemetryList
                    .GroupBy(x =>
                        new
                        {
                            startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.End, toDate, deviceTimeZone)
                        })
                    .Select(e =>
                        {
                            var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                            return new EnergyProductionSinglePoint(
                                e.Key.endDate.ToUnixTimeSeconds(),
                                fromDateUnixTimestamp,
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.In)
                                    .GetValueOrDefault(), 2),
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.Out)
                                    .GetValueOrDefault(), 2)
                            );
                        }
                    );
                break;
            case EnergySubsystem.EvAc:
                result = deviceIntervalTelemetryList
                    .GroupBy(x =>
                        new
                        {
                            startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.End, toDate, deviceTimeZone)
                        })
                    .Select(e =>
                        {
                            var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                            return new EnergyProductionSinglePoint(
                                e.Key.endDate.ToUnixTimeSeconds(),
                                fromDateUnixTimestamp,
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.In)
                                    .GetValueOrDefault(), 2),
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.Out)
                                    .GetValueOrDefault(), 2)
                            );
                        }
                    );
                break;
            case EnergySubsystem.EvDc:
                result = deviceIntervalTelemetryList
                    .GroupBy(x =>
                        new
                        {
                            startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.End, toDate, deviceTimeZone)
                        })
                    .Select(e =>
                        {
                            var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                            return new EnergyProductionSinglePoint(
                                e.Key.endDate.ToUnixTimeSeconds(),
                                fromDateUnixTimestamp,
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.In)
                                    .GetValueOrDefault(), 2),
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.Out)
                                    .GetValueOrDefault(), 2)
                            );
                        }
                    );
                break;
            case EnergySubsystem.Grid:
                result = deviceIntervalTelemetryList
                    .GroupBy(x =>
                        new
                        {
                            startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.End, toDate, deviceTimeZone)
                        })
                    .Select(e =>
                        {
                            var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                            return new EnergyProductionSinglePoint(
                                e.Key.endDate.ToUnixTimeSeconds(),
                                fromDateUnixTimestamp,
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.In)
                                    .GetValueOrDefault(), 2),
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.Out)
                                    .GetValueOrDefault(), 2)
                            );
                        }
                    );
                break;
            case EnergySubsystem.Home:
                result = deviceIntervalTelemetryList
                    .GroupBy(x =>
                        new
                        {
                            startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.End, toDate, deviceTimeZone)
                        })
                    .Select(e =>
                        {
                            var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                            return new EnergyProductionSinglePoint(
                                e.Key.endDate.ToUnixTimeSeconds(),
                                fromDateUnixTimestamp,
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.In)
                                    .GetValueOrDefault(), 2),
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.Out)
                                    .GetValueOrDefault(), 2)
                            );
                        }
                    );
                break;
            case EnergySubsystem.Pv:
                result = deviceIntervalTelemetryList
                    .GroupBy(x =>
                        new
                        {
                            startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                                IntervalDateType.End, toDate, deviceTimeZone)
                        })
                    .Select(e =>
                        {
                            var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                            return new EnergyProductionSinglePoint(
                                e.Key.endDate.ToUnixTimeSeconds(),
                                fromDateUnixTimestamp,
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.In)
                                    .GetValueOrDefault(), 2),
                                SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.Out)
                                    .GetValueOrDefault(), 2)
                            );
                        }
                    );
                break;
            // An unrecognized subsystem throws here, before any grouping, even though the chosen
            // query itself would only run later.
            default: throw new ArgumentOutOfRangeException(nameof(energySubsystem), energySubsystem, null);
        }

        return result;
    }

    /// <summary>
    /// Produces only the two saving sums per bucket. Here the interval comes before the time zone,
    /// the reverse of the two conversions above, and neither parameter has a default.
    /// </summary>
    public IEnumerable<IEnergySavingDataPoint> DeviceIntervalTelemetryToEnergySaving(ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList,
        DateTimeOffset fromDate, DateTimeOffset toDate, EnergyDataInterval energyDataInterval, string deviceTimeZone,
        CancellationToken cancellationToken)
    {
        if (deviceIntervalTelemetryList == null || deviceIntervalTelemetryList.IsEmpty)
        {
            // Empty input gives Enumerable.Empty rather than a new list; either way callers see an
            // empty sequence.
            return Enumerable.Empty<IEnergySavingDataPoint>();
        }

        return deviceIntervalTelemetryList
            .GroupBy(x =>
                new
                {
                    startDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                        IntervalDateType.Start, fromDate, deviceTimeZone),
                    endDate = x.LocalTime.GetIntervalDateGroup(energyDataInterval,
                        IntervalDateType.End, toDate, deviceTimeZone)
                })
            .Select(e =>
                {
                    // As with production points, the end timestamp goes first in the constructor,
                    // and both sums are rounded with precision 2.
                    var fromDateUnixTimestamp = e.Key.startDate.ToUnixTimeSeconds();
                    return new EnergySavingDataPoint(
                        e.Key.endDate.ToUnixTimeSeconds(),
                        fromDateUnixTimestamp,
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Co2Saving)
                            .GetValueOrDefault(), 2),
                        SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EnergySaving)
                            .GetValueOrDefault(), 2)
                    );
                }
            ).ToList();
    }

    /// <summary>
    /// Totals a whole date range into one point. Production is fetched with a Daily filter, so
    /// GetEnergyProductionAsync hands back its per-day points without regrouping. Every field is
    /// then summed over all days, and null fields count as zero.
    /// </summary>
    public async Task<IEnergyNetZeroDataPoint> GetEnergyNetZeroAsync(Guid deviceId, Uri endpoint,
        DateTimeOffset fromDate, DateTimeOffset toDate, string deviceTimeZone,
        CancellationToken cancellationToken = default)
    {
        var filter = new EnergyProductionFilter(fromDate, EnergyDataInterval.Daily, toDate);
        var telemetryValues =
            await GetEnergyProductionAsync(deviceId, endpoint, filter, deviceTimeZone, cancellationToken);
        // endDate keeps the largest EndDate seen; because it starts at 0, an empty result yields
        // Unix time 0 with all totals zero.
        var endDate = 0L;
        double co2Saving = 0;
        double energySaving = 0;
        double essIn = 0;
        double essOut = 0;
        double evacIn = 0;
        double evacOut = 0;
        double evdcIn = 0;
        double evdcOut = 0;
        double gridIn = 0;
        double gridOut = 0;
        double homeIn = 0;
        double homeOut = 0;
        double pvIn = 0;
        double pvOut = 0;

        foreach (var m in telemetryValues)
        {
            endDate = m.EndDate > endDate ? m.EndDate : endDate;
            co2Saving += m.CO2Saving ?? 0;
            energySaving += m.EnergySaving ?? 0;
            essIn += m.EssIn ?? 0;
            essOut += m.EssOut ?? 0;
            evacIn += m.EvAcIn ?? 0;
            evacOut += m.EvAcOut ?? 0;
            evdcIn += m.EvDcIn ?? 0;
            evdcOut += m.EvDcOut ?? 0;
            gridIn += m.GridIn ?? 0;
            gridOut += m.GridOut ?? 0;
            homeIn += m.HomeIn ?? 0;
            homeOut += m.HomeOut ?? 0;
            pvIn += m.PvIn ?? 0;
            pvOut += m.PvOut ?? 0;
        }

        // Eight of the totals feed the net-zero helper. co2Saving, energySaving, evacIn, gridOut,
        // homeIn and pvOut are passed through to the point but do not enter the calculation.
        var netZero = SelmelixTelemetryHelper.CalculateNetZero(essIn, essOut, evacOut, evdcIn, evdcOut, gridIn, homeOut, pvIn);
        // The latest end timestamp fills both the end and start slots, so the point marks a single
        // moment rather than the span from fromDate.
        return new EnergyNetZeroDataPoint(endDate, endDate,
            co2Saving, energySaving, essIn, essOut, evacIn, evacOut, evdcIn, evdcOut, gridIn, gridOut,
            homeIn, homeOut, netZero, pvIn, pvOut);
    }

    /// <summary>
    /// Generates per-day telemetry for the filter range and shapes it by interval. Daily returns
    /// the mapped daily chunks as they are. Other intervals regroup those chunks into buckets of
    /// the requested size and re-sum every field.
    /// </summary>
    public async Task<IEnumerable<IEnergyProductionDataPoint>> GetEnergyProductionAsync(
        Guid deviceId,
        Uri endpoint,
        IEnergyProductionFilter filter,
        string deviceTimeZone,
        CancellationToken cancellationToken = default)
    {
        // Generation happens before the interval checks, so the interval rules of
        // CreateSelmelixDeviceIntervalTelemetry apply to every call of this method.
        var deviceIntervalTelemetry = CreateSelmelixDeviceIntervalTelemetry(deviceId, filter, deviceTimeZone);
        if (filter.Interval == EnergyDataInterval.Monthly)
        {
            var result = DeviceIntervalTelemetryToEnergyProduction(deviceIntervalTelemetry.ToImmutableList(),
                filter.FromDate, filter.ToDate, deviceTimeZone, filter.Interval, cancellationToken);

            return await Task.FromResult(result);
        }

        // MapToEnergyProductionDataPoint converts the telemetry into production points in the
        // device time zone; these chunks are what the Daily filter returns and what the other
        // intervals regroup.
        var deviceIntervalChunks = deviceIntervalTelemetry.MapToEnergyProductionDataPoint(deviceTimeZone);
        if (filter.Interval == EnergyDataInterval.Daily)
        {
            return deviceIntervalChunks;
        }

        // The outer bounds of all chunks become the range limits handed to GetIntervalDateGroup;
        // Min and Max need at least one chunk and throw on an empty sequence.
        var minStartDt = DateTimeOffset.FromUnixTimeSeconds(deviceIntervalChunks.Min(x => x.StartDate));
        var maxEndDt = DateTimeOffset.FromUnixTimeSeconds(deviceIntervalChunks.Max(x => x.EndDate));
        // Both the start and end keys come from each chunk's StartDate, so a chunk is placed
        // wholly in the bucket where it begins, even when its EndDate falls later.
        var reduceResult = deviceIntervalChunks.GroupBy(x => new
                {
                    startDate = DateTimeOffset.FromUnixTimeSeconds(x.StartDate)
                        .ToZonedDateTime(deviceTimeZone)
                        .GetIntervalDateGroup(
                            filter.Interval, IntervalDateType.Start, minStartDt, deviceTimeZone),
                    endDate = DateTimeOffset.FromUnixTimeSeconds(x.StartDate)
                        .ToZonedDateTime(deviceTimeZone)
                        .GetIntervalDateGroup(filter.Interval, IntervalDateType.End, maxEndDt, deviceTimeZone)
                })
            .Select(x =>
            {
                // moreRef is the bucket end and lessRef the bucket start, matching the
                // constructor's end-then-start order.
                var moreRef = x.Key.endDate.ToUnixTimeSeconds();
                var lessRef = x.Key.startDate.ToUnixTimeSeconds();

                // Each field is summed over the chunks of the bucket and rounded with precision 2;
                // the nullable refNum is reused for every field in turn.
                var refNum = x.Sum(i => i.CO2Saving);
                var co2Saving = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(k => k.EnergySaving);
                var energySaving = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.EssIn);
                var essIn = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(s => s.EssOut);
                var essOut = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(v => v.EvAcIn);
                var evAcIn = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(y => y.EvAcOut);
                var evAcOut = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.EvDcIn);
                var evDcIn = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.EvDcOut);
                var evDcOut = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.GridIn);
                var gridIn = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.GridOut);
                var gridOut = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.HomeIn);
                var homeIn = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.HomeOut);
                var homeOut = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.PvIn);
                var pvIn = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                refNum = x.Sum(p => p.PvOut);
                var pvOut = refNum is not null ? SelmelixTelemetryHelper.Round((double)refNum, 2) : (double?)null;
                return new EnergyProductionDataPoint(moreRef, lessRef, co2Saving, energySaving, essIn,
                    essOut, evAcIn, evAcOut, evDcIn, evDcOut, gridIn, gridOut, homeIn, homeOut,
                    pvIn, pvOut);
            })
            .ToList();

        return reduceResult;
    }

    /// <summary>
    /// Builds per-day telemetry and passes it to the single-subsystem conversion with the filter's
    /// own range and interval, so the returned sequence is that conversion's lazy query.
    /// </summary>
    public async Task<IEnumerable<IEnergyProductionSinglePoint>> GetEnergyProductionSinglePointAsync(
        Guid deviceId,
        Uri endpoint,
        EnergySubsystem energySubsystem,
        IEnergyProductionFilter filter,
        string deviceTimeZone,
        CancellationToken cancellationToken = default)
    {
        var deviceIntervalTelemetry = CreateSelmelixDeviceIntervalTelemetry(deviceId, filter, deviceTimeZone);
        var result = DeviceIntervalTelemetryToEnergyProductionSinglePoint(deviceIntervalTelemetry.ToImmutableList(),
            filter.FromDate, filter.ToDate, energySubsystem, deviceTimeZone, filter.Interval, cancellationToken);

        return await Task.FromResult(result);
    }

    /// <summary>
    /// Gets the energy saving for the device from start to end date with a filter for the interval unit.
    /// The energy production values are grouped by the interval of the filter and their savings are summed.
    /// </summary>
    /// <param name="deviceId">The GUID of the device to get the values for.</param>
    /// <param name="endpoint">The endpoint to get the values from.</param>
    /// <param name="filter">The filter to detail the range of the search.</param>
    /// <param name="deviceTimeZone">The timezone of the device.</param>
    /// <param name="cancellationToken">The token to cancel the task.</param>
    /// <returns>A enumerable of energy saving DTO.</returns>
    public async Task<IEnumerable<IEnergySavingDataPoint>> GetEnergySavingAsync(
        Guid deviceId,
        Uri endpoint,
        IEnergyProductionFilter filter,
        string deviceTimeZone,
        CancellationToken cancellationToken = default)
    {
        // Buckets come from the production points already produced for the same filter. Each
        // saving point sums the savings of the production points whose keys map to the same
        // bucket: the start key from StartDate with filter.FromDate, and the end key from EndDate
        // with filter.ToDate. These sums are not rounded here.
        var productionEnergies = await GetEnergyProductionAsync(deviceId, endpoint, filter, deviceTimeZone, cancellationToken);
        return productionEnergies
            .GroupBy(x => new
            {
                startDate = DateTimeOffset.FromUnixTimeSeconds(x.StartDate).GetIntervalDateGroup(filter.Interval, IntervalDateType.Start, filter.FromDate,
                    deviceTimeZone),
                endDate = DateTimeOffset.FromUnixTimeSeconds(x.EndDate).GetIntervalDateGroup(filter.Interval, IntervalDateType.End, filter.ToDate,
                    deviceTimeZone)
            })
            .Select(x => new EnergySavingDataPoint(x.Key.endDate.ToUnixTimeSeconds(), x.Key.startDate.ToUnixTimeSeconds(),
                x.Sum(y => y.CO2Saving), x.Sum(y => y.EnergySaving)))
            .ToList();
    }

    /// <summary>
    /// Mocked ESS energy production. GetEnergyProductionAsync should be used instead.
    /// </summary>
    /// <param name="selmelixId">GUID of device to run energy production lookup.</param>
    /// <param name="start">Start date to lookup energy production values.</param>
    /// <param name="end">End date to lookup energy production values.</param>
    [Obsolete("Please use GetEnergyProductionAsync instead.")]
    public Task<IEnumerable<IEnergyProductionPoint>> GetESSEnergyProductionAsync(Guid selmelixId, DateTimeOffset start,
        DateTimeOffset end)
    {
        DateTimeExtensions.ValidateOrderAndPeriod(start, end, 6);
        // Both ends are rounded up to the step grid before generating, so points land on whole
        // steps. ESS values may be negative, down to -10000, while PV values in the method below
        // never go below 0.
        return Task.FromResult(MockEnergyPoints(RoundUpToNearestInterval(start, TimeSpan.FromMinutes(intervalInMinutes)), RoundUpToNearestInterval(end, TimeSpan.FromMinutes(intervalInMinutes)), 10000, true));
    }

    /// <summary>
    /// Mocked PV energy production. GetEnergyProductionAsync should be used instead.
    /// </summary>
    /// <param name="selmelixId">GUID of device to run energy production lookup.</param>
    /// <param name="start">Start date to lookup energy production values.</param>
    /// <param name="end">End date to lookup energy production values.</param>
    [Obsolete("Please use GetEnergyProductionAsync instead.")]
    public Task<IEnumerable<IEnergyProductionPoint>> GetPVEnergyProductionAsync(Guid selmelixId, DateTimeOffset start,
        DateTimeOffset end)
    {
        DateTimeExtensions.ValidateOrderAndPeriod(start, end, 6);
        // Same as the ESS variant but with a cap of 8000 and no negative values.
        return Task.FromResult(MockEnergyPoints(RoundUpToNearestInterval(start, TimeSpan.FromMinutes(intervalInMinutes)), RoundUpToNearestInterval(end, TimeSpan.FromMinutes(intervalInMinutes)), 8000, false));
    }

    /// <summary>
    /// The switch returns directly instead of yielding, so the Monthly case throws at the call site
    /// and not later, when the result is enumerated.
    /// </summary>
    private static IEnumerable<SelmelixDeviceIntervalTelemetry> CreateSelmelixDeviceIntervalTelemetry(Guid deviceId,
        IEnergyProductionFilter filter, string deviceTimeZone)
    {
        // Daily and Hourly both generate one telemetry record per day. Finer intervals are
        // derived later by regrouping, and intervals not listed here give an empty list.
        return filter.Interval switch
        {
            EnergyDataInterval.Monthly => throw new NotSupportedException(),
            EnergyDataInterval.Daily => CreateSelmelixDeviceIntervalTelemetryPerDay(deviceId, filter.FromDate, filter.ToDate, deviceTimeZone),
            EnergyDataInterval.Hourly => CreateSelmelixDeviceIntervalTelemetryPerDay(deviceId, filter.FromDate, filter.ToDate, deviceTimeZone),
            _ => new List<SelmelixDeviceIntervalTelemetry>()
        };
    }

    /// <summary>
    /// Yields one record per day step, from the rounded start through the rounded end inclusive.
    /// Both ends pass through RoundDownDatetime in the device zone, and the loop uses &lt;=. If the
    /// rounded ends are three days apart, four records result.
    /// </summary>
    private static IEnumerable<SelmelixDeviceIntervalTelemetry> CreateSelmelixDeviceIntervalTelemetryPerDay(Guid deviceId,
        DateTimeOffset startDate, DateTimeOffset endDate, string deviceTimeZone)
    {
        var intervalTelemetry = new List<SelmelixDeviceIntervalTelemetry>();
        startDate = startDate.RoundDownDatetime(deviceTimeZone);
        endDate = endDate.RoundDownDatetime(deviceTimeZone);
        while (startDate <= endDate)
        {
            var selmelixDeviceIntervalTelemetry =
                SimulatorHelperTelemetry.CreateSelmelixTelemetryInIntervalPerDay(deviceId, startDate, deviceTimeZone);
            intervalTelemetry.Add(selmelixDeviceIntervalTelemetry);

            // Stepping by whole days keeps every record at the same clock time and offset as the
            // rounded start.
            startDate = startDate.AddDays(1);
        }

        return intervalTelemetry;
    }

    /// <summary>
    /// Emits one random point per step after start, so start itself gets no point; the last point
    /// is clamped to end. With start 10:00 and end 12:00 the points fall at 11:00 and 12:00. If
    /// start is not before end, the list is empty.
    /// </summary>
    private IEnumerable<IEnergyProductionPoint> MockEnergyPoints(DateTimeOffset start, DateTimeOffset end,
        int maxValue, bool isPositiveAndNegative)
    {
        var points = new List<IEnergyProductionPoint>();
        // A new unseeded Random per call means repeated calls return different values.
        var random = new Random();
        var tempDate = start;

        while (tempDate < end)
        {
            tempDate = tempDate.AddMinutes(intervalInMinutes);
            // Clamping keeps the final point from overshooting end when the range is not a whole
            // number of steps, which can happen if this is called with unrounded dates.
            if (tempDate >= end)
            {
                tempDate = end;
            }

            var minValue = isPositiveAndNegative ? -maxValue : 0;
            // Drawing in tenths gives one decimal place. Next excludes its upper bound, so with
            // maxValue 8000 and no negatives the values run from 0.0 to 7999.9 and never reach
            // 8000.
            var energy = random.Next(minValue * 10, maxValue * 10) / 10.0;
            points.Add(new EnergyProductionPoint(
                tempDate.ToUnixTimeSeconds(),
                energy));
        }

        return points;
    }
}
