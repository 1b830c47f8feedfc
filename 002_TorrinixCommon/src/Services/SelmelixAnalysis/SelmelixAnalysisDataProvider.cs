/*
 * Turns a device's energy data into time-bucketed points, either from telemetry already in memory
 * or from daily rows read from Azure Table storage through the injected broker. The public
 * Get*Async methods check the endpoint, the filter's date range and its interval, and then hand
 * off to private *FromTableStorageAsync helpers. Those helpers query by day partition, through
 * GetTableEntitiesAsync for full rows or through the projected single-subsystem query. Hourly and
 * Daily return the rows as read; any other defined interval is regrouped with
 * GetIntervalDateGroup, and its sums go through Round with 2 digits. GetEnergyNetZeroAsync sums
 * every row in the range into one point. The broker field is the only state kept between calls.
 */
namespace Torrinix.Common.Services.SelmelixAnalysis
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Torrinix.Actors.Devices.Selmelix;
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
    using Torrinix.Common.Azure.Storage;
    using Torrinix.Common.Extensions;
    using Torrinix.Common.Services.SelmelixAnalysis.Tables;
    using Torrinix.Providers;

    /// <summary>
    /// Selmelix Analysis Data Provider
    /// </summary>
    public class SelmelixAnalysisDataProvider: ISelmelixAnalysisDataProvider
    {
        /// <summary>
        /// Every table read in this class goes through this broker, using two GetByFilterAsync
        /// overloads: one with a column projection for single-subsystem queries and one without it
        /// for full rows.
        /// </summary>
        private readonly IHttpAzureTableBroker<EnergyProductionTableEntity> httpAzureTableBroker;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixAnalysisDataProvider"/> class.
        /// </summary>
        /// <param name="httpAzureTableBroker">httpAzureTableBroker parameter</param>
        public SelmelixAnalysisDataProvider(IHttpAzureTableBroker<EnergyProductionTableEntity> httpAzureTableBroker)
        {
            this.httpAzureTableBroker = httpAzureTableBroker;
        }

        /// <inheritdoc />
        public IEnumerable<IEnergyProductionDataPoint> DeviceIntervalTelemetryToEnergyProduction(ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList, DateTimeOffset fromDate, DateTimeOffset toDate, string deviceTimeZone, EnergyDataInterval energyDataInterval = EnergyDataInterval.Hourly, CancellationToken cancellationToken = default)
        {
            // Null and empty input share one early return, so callers get an empty list instead of
            // an exception. The dates and the interval are not checked on this path.
            if (deviceIntervalTelemetryList == null || deviceIntervalTelemetryList.IsEmpty)
            {
                return new List<IEnergyProductionDataPoint>(0);
            }

            // Each reading is keyed by the start and end of the bucket that its LocalTime falls
            // in, bounded by fromDate for starts and by toDate for ends. The key is an anonymous
            // type, which compares by value, so readings whose start and end both match land in
            // one group. Each group becomes one point with fourteen sums. A missing meter block or
            // value counts as 0, so readings of 1.5, null and 2.0 sum to 3.5 before Round is
            // applied with 2 digits. The end is passed before the start, in line with the
            // constructor's argument order.
            return deviceIntervalTelemetryList.GroupBy(
                x => new
                {
                    startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                    endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                })
                .Select(e => new EnergyProductionDataPoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Co2Saving ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EnergySaving ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.Out ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.Out ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.Out ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.Out ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.Out ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.Out ?? 0D), 2)))
            .ToList();
        }

        /// <inheritdoc />
        public IEnumerable<IEnergyProductionSinglePoint> DeviceIntervalTelemetryToEnergyProductionSinglePoint(ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList, DateTimeOffset fromDate, DateTimeOffset toDate, EnergySubsystem energySubsystem, string deviceTimeZone, EnergyDataInterval energyDataInterval = EnergyDataInterval.Hourly, CancellationToken cancellationToken = default)
        {
            // The list is checked before the switch, so an unknown subsystem combined with an
            // empty list returns empty instead of throwing.
            if (deviceIntervalTelemetryList == null || deviceIntervalTelemetryList.IsEmpty)
            {
                return new List<IEnergyProductionSinglePoint>(0);
            }

            // Each case groups exactly as the full conversion does and differs only in which meter
            // pair supplies the in and out sums. Here the result is not turned into a list, so
            // grouping and summing run when the caller enumerates it, and again on each
            // enumeration.
            switch (energySubsystem)
            {
                // The Battery meter block supplies the Ess point.
                case EnergySubsystem.Ess:
                    return deviceIntervalTelemetryList.GroupBy(
                        x => new
                        {
                            startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                        })
                        .Select(e => new EnergyProductionSinglePoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Battery?.Out ?? 0D), 2)));

                case EnergySubsystem.EvAc:
                    return deviceIntervalTelemetryList.GroupBy(
                        x => new
                        {
                            startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                        })
                        .Select(e => new EnergyProductionSinglePoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVAC?.Out ?? 0D), 2)));

                case EnergySubsystem.EvDc:
                    return deviceIntervalTelemetryList.GroupBy(
                        x => new
                        {
                            startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                        })
                        .Select(e => new EnergyProductionSinglePoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EVDC?.Out ?? 0D), 2)));

                case EnergySubsystem.Grid:
                    return deviceIntervalTelemetryList.GroupBy(
                        x => new
                        {
                            startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                        })
                        .Select(e => new EnergyProductionSinglePoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Grid?.Out ?? 0D), 2)));
                case EnergySubsystem.Home:
                    return deviceIntervalTelemetryList.GroupBy(
                        x => new
                        {
                            startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                        })
                        .Select(e => new EnergyProductionSinglePoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Home?.Out ?? 0D), 2)));
                // The Pv subsystem reads the PhotoVoltaic meter block.
                case EnergySubsystem.Pv:
                    return deviceIntervalTelemetryList.GroupBy(
                        x => new
                        {
                            startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                            endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                        })
                        .Select(e => new EnergyProductionSinglePoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.In ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.PhotoVoltaic?.Out ?? 0D), 2)));

                // An undefined subsystem value throws at call time, because the switch runs before
                // any deferred query is built.
                default: throw new ArgumentOutOfRangeException(nameof(energySubsystem), energySubsystem, null);
            }
        }

        /// <inheritdoc />
        public IEnumerable<IEnergySavingDataPoint> DeviceIntervalTelemetryToEnergySaving(ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList, DateTimeOffset fromDate, DateTimeOffset toDate, EnergyDataInterval energyDataInterval, string deviceTimeZone, CancellationToken cancellationToken)
        {
            // This returns Enumerable.Empty instead of a new list as in the production
            // conversions; both enumerate as zero items.
            if (deviceIntervalTelemetryList == null || deviceIntervalTelemetryList.IsEmpty)
            {
                return Enumerable.Empty<IEnergySavingDataPoint>();
            }

            // Same bucket key as the production conversion, but only the CO2 and energy saving
            // totals are summed, with missing values counted as 0. In this signature the interval
            // comes before the time zone, unlike the two methods above.
            return deviceIntervalTelemetryList.GroupBy(
                x => new
                    {
                        startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.Start, fromDate, deviceTimeZone),
                        endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(x.LocalTime, energyDataInterval, IntervalDateType.End, toDate, deviceTimeZone)
                    })
                    .Select(e => new EnergySavingDataPoint(e.Key.endDate.ToUnixTimeSeconds(), e.Key.startDate.ToUnixTimeSeconds(), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.Co2Saving ?? 0D), 2), SelmelixTelemetryHelper.Round(e.Sum(c => c.MeterReadings.EnergySaving ?? 0D), 2)))
                        .ToList();
        }

        /// <inheritdoc />
        public async Task<IEnergyNetZeroDataPoint> GetEnergyNetZeroAsync(Guid deviceId, Uri endpoint, DateTimeOffset fromDate, DateTimeOffset toDate, string deviceTimeZone, CancellationToken cancellationToken = default)
        {
            // Only the endpoint is checked here. fromDate and toDate are not validated, so no
            // one-year limit applies to the net-zero query.
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));

            // The dates are passed as given and truncated to whole days inside
            // GetTableEntitiesAsync. A null result from the broker becomes an empty sequence on
            // the next line.
            var tableEntities = await this.GetTableEntitiesAsync(endpoint, fromDate, toDate, cancellationToken);
            var dataPoints = tableEntities?.MapToEnergyProductionDataPoint(deviceTimeZone) ?? Enumerable.Empty<EnergyProductionDataPoint>();

            // Running totals for one point that covers the whole range. All of them start at 0, so
            // a range with no rows yields a point of zeros with an end time of 0.
            long endDateUnix = 0;
            var co2Saving = 0D;
            var energySaving = 0D;
            var essIn = 0D;
            var essOut = 0D;
            var evAcIn = 0D;
            var evAcOut = 0D;
            var evDcIn = 0D;
            var evDcOut = 0D;
            var gridIn = 0D;
            var gridOut = 0D;
            var homeIn = 0D;
            var homeOut = 0D;
            var pvIn = 0D;
            var pvOut = 0D;

            foreach (var dataPoint in dataPoints)
            {
                // Keeps the latest end seen, whatever the row order: ends of 100, 300 and 200
                // leave 300.
                endDateUnix = dataPoint.EndDate > endDateUnix ? dataPoint.EndDate : endDateUnix;
                // Missing values add 0, so a null field never turns a total into null.
                co2Saving += dataPoint.CO2Saving ?? 0D;
                energySaving += dataPoint.EnergySaving ?? 0D;
                essIn += dataPoint.EssIn ?? 0D;
                essOut += dataPoint.EssOut ?? 0D;
                evAcIn += dataPoint.EvAcIn ?? 0D;
                evAcOut += dataPoint.EvAcOut ?? 0D;
                evDcIn += dataPoint.EvDcIn ?? 0D;
                evDcOut += dataPoint.EvDcOut ?? 0D;
                gridIn += dataPoint.GridIn ?? 0D;
                gridOut += dataPoint.GridOut ?? 0D;
                homeIn += dataPoint.HomeIn ?? 0D;
                homeOut += dataPoint.HomeOut ?? 0D;
                pvIn += dataPoint.PvIn ?? 0D;
                pvOut += dataPoint.PvOut ?? 0D;
            }

            // Only eight of the fourteen totals feed CalculateNetZero: both ESS values, EV AC out,
            // both EV DC values, grid in, home out and PV in. The other totals are returned but do
            // not affect netZero. Unlike the bucketed methods, none of these totals is passed
            // through Round.
            var netZero = SelmelixTelemetryHelper.CalculateNetZero(essIn, essOut, evAcOut, evDcIn, evDcOut, gridIn, homeOut, pvIn);
            // The point's start is set to its end, so the point carries a single timestamp, the
            // latest end found.
            var startDateUnix = endDateUnix;

            // End comes before start here, as in every point constructor call in this class.
            return new EnergyNetZeroDataPoint(
                    endDateUnix,
                    startDateUnix,
                    co2Saving,
                    energySaving,
                    essIn,
                    essOut,
                    evAcIn,
                    evAcOut,
                    evDcIn,
                    evDcOut,
                    gridIn,
                    gridOut,
                    homeIn,
                    homeOut,
                    netZero,
                    pvIn,
                    pvOut);
        }

        /// <inheritdoc />
        public async Task<IEnumerable<IEnergyProductionDataPoint>> GetEnergyProductionAsync(Guid deviceId, Uri endpoint, IEnergyProductionFilter filter, string deviceTimeZone, CancellationToken cancellationToken = default)
        {
            // Checks run in this order: a null endpoint fails first, then the date range, then the
            // interval, and only then is storage queried.
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));

            // Throws on a reversed or over-long range. The flag it returns is not read here.
            this.ValidateParams(filter);

            // Aggregation needs a real interval to group by, so an undefined one is rejected after
            // the date checks.
            if (!Enum.IsDefined(filter.Interval))
            {
                throw new NotSupportedException();
            }

            // The helper does the query and any regrouping; this method only gates it.
            return await this.GetEnergyProductionPointsFromTableStorageAsync(endpoint, filter, deviceTimeZone, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<IEnumerable<IEnergyProductionSinglePoint>> GetEnergyProductionSinglePointAsync(Guid deviceId, Uri endpoint, EnergySubsystem energySubsystem, IEnergyProductionFilter filter, string deviceTimeZone, CancellationToken cancellationToken = default)
        {
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));

            this.ValidateParams(filter);

            // Same check as in GetEnergyProductionAsync. An integer cast to EnergyDataInterval
            // that matches no named member throws NotSupportedException before any query is made.
            if (!Enum.IsDefined(filter.Interval))
            {
                throw new NotSupportedException();
            }

            return await this.GetEnergyProductionSinglePointsFromTableStorageAsync(endpoint, energySubsystem, filter, deviceTimeZone, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<IEnumerable<IEnergySavingDataPoint>> GetEnergySavingAsync(Guid deviceId, Uri endpoint, IEnergyProductionFilter filter, string deviceTimeZone, CancellationToken cancellationToken = default)
        {
            Guard.Throw.ArgumentNullException(endpoint == null, nameof(endpoint));

            this.ValidateParams(filter);

            if (!Enum.IsDefined(filter.Interval))
            {
                throw new NotSupportedException();
            }

            return await this.GetEnergySavingPointsFromTableStorageAsync(endpoint, filter, deviceTimeZone, cancellationToken);
        }

        /// <inheritdoc />
        [Obsolete("Please use GetEnergyProductionAsync instead.")]
        public Task<IEnumerable<IEnergyProductionPoint>> GetESSEnergyProductionAsync(Guid selmelixId, DateTimeOffset start, DateTimeOffset end)
        {
            // Both obsolete members throw NotSupportedException on every call and never touch
            // storage.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        [Obsolete("Please use GetEnergyProductionAsync instead.")]
        public Task<IEnumerable<IEnergyProductionPoint>> GetPVEnergyProductionAsync(Guid selmelixId, DateTimeOffset start, DateTimeOffset end)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads full daily rows for the filter range and returns them as points, regrouping them
        /// only for intervals other than Hourly and Daily.
        /// </summary>
        private async Task<IEnumerable<IEnergyProductionDataPoint>> GetEnergyProductionPointsFromTableStorageAsync(Uri endpoint, IEnergyProductionFilter filter, string deviceTimeZone, CancellationToken cancellationToken = default)
        {
            // Both filter dates go through ToZonedDateTime with the device time zone before
            // GetTableEntitiesAsync truncates them to a day, so the day chosen is taken from the
            // zoned value.
            var tableEntities = await this.GetTableEntitiesAsync(endpoint, filter.FromDate.ToZonedDateTime(deviceTimeZone), filter.ToDate.ToZonedDateTime(deviceTimeZone), cancellationToken);
            // The mapping also receives the time zone. A null result from the broker becomes an
            // empty sequence.
            var dataPoints = tableEntities?.MapToEnergyProductionDataPoint(deviceTimeZone) ?? Enumerable.Empty<EnergyProductionDataPoint>();

            // The stored rows are daily, so Hourly and Daily return them as stored without
            // regrouping. An empty result is also returned here, because Min and Max below throw
            // on an empty sequence.
            if (filter.Interval is EnergyDataInterval.Hourly or EnergyDataInterval.Daily || !dataPoints.Any())
            {
                return dataPoints;
            }

            // The earliest start and latest end of the daily rows become the outer bounds passed
            // to the bucket calculation. The first and last buckets may therefore be clipped to
            // the data rather than to the requested filter range.
            var minStartDt = DateTimeOffset.FromUnixTimeSeconds(dataPoints.Min(x => x.StartDate));
            var maxEndDt = DateTimeOffset.FromUnixTimeSeconds(dataPoints.Max(x => x.EndDate));

            // Both keys are computed from each row's StartDate in the device zone, so a daily row
            // falls wholly into the bucket that holds its start. Each distinct start/end pair
            // yields one point whose sums count missing values as 0 and then go through Round with
            // 2 digits.
            return dataPoints.GroupBy(
                    x => new
                    {
                        startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(DateTimeOffset.FromUnixTimeSeconds(x.StartDate).ToZonedDateTime(deviceTimeZone), filter.Interval, IntervalDateType.Start, minStartDt, deviceTimeZone),
                        endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(DateTimeOffset.FromUnixTimeSeconds(x.StartDate).ToZonedDateTime(deviceTimeZone), filter.Interval, IntervalDateType.End, maxEndDt, deviceTimeZone)
                    })
                    .Select(x => new EnergyProductionDataPoint(
                        x.Key.endDate.ToUnixTimeSeconds(),
                        x.Key.startDate.ToUnixTimeSeconds(),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.CO2Saving ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.EnergySaving ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.EssIn ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.EssOut ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.EvAcIn ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.EvAcOut ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.EvDcIn ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.EvDcOut ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.GridIn ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.GridOut ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.HomeIn ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.HomeOut ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.PvIn ?? 0D), 2),
                        SelmelixTelemetryHelper.Round(x.Sum(p => p.PvOut ?? 0D), 2)))
                .ToList();
        }

        /// <summary>
        /// Projected query for one subsystem: only the partition key and that subsystem's in and
        /// out columns are requested, and MapToDeviceEnergyProductionSinglePoint then turns them
        /// into single points.
        /// </summary>
        private async Task<IEnumerable<IEnergyProductionSinglePoint>> GetEnergyProductionSinglePointAsync(Uri endpoint, EnergySubsystem energySubsystem, DateTimeOffset fromDate, DateTimeOffset toDate, CancellationToken cancellationToken = default)
        {
            // The data are partitioned by day, so only the day part of the date is needed.
            fromDate = fromDate.RoundDownDatetime();
            toDate = toDate.RoundDownDatetime();

            // The partition key (the day) is selected too: the points are dated from it.
            var select = new StringBuilder("PartitionKey,");
            // The appended names must match the table's column names for the chosen pair. An
            // unknown subsystem throws here, before any request is sent.
            switch (energySubsystem)
            {
                case EnergySubsystem.Ess:
                    select.Append("EssIn,EssOut");
                    break;
                case EnergySubsystem.EvAc:
                    select.Append("EvAcIn,EvAcOut");
                    break;
                case EnergySubsystem.EvDc:
                    select.Append("EvDcIn,EvDcOut");
                    break;
                case EnergySubsystem.Grid:
                    select.Append("GridIn,GridOut");
                    break;
                case EnergySubsystem.Home:
                    select.Append("HomeIn,HomeOut");
                    break;
                case EnergySubsystem.Pv:
                    select.Append("PvIn,PvOut");
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(energySubsystem), energySubsystem, null);
            }

            var filter = new StringBuilder();
            // Partition keys are compared as text. With zero-padded yyyy-MM-dd values, text order
            // matches calendar order, so ge and le select every day from the start day through the
            // end day, both included.
            filter.Append($" PartitionKey ge '{fromDate.ToString("yyyy-MM-dd")}' and PartitionKey le '{toDate.ToString("yyyy-MM-dd")}'");

            // A null result is mapped to an empty sequence on the next line.
            var energyProductionTableEntities = await this.httpAzureTableBroker.GetByFilterAsync(endpoint, select.ToString(), filter.ToString(), cancellationToken);

            return energyProductionTableEntities?.MapToDeviceEnergyProductionSinglePoint(energySubsystem) ?? Enumerable.Empty<IEnergyProductionSinglePoint>();
        }

        private async Task<IEnumerable<IEnergyProductionSinglePoint>> GetEnergyProductionSinglePointsFromTableStorageAsync(Uri endpoint, EnergySubsystem energySubsystem, IEnergyProductionFilter filter, string deviceTimeZone, CancellationToken cancellationToken = default)
        {
            // Unlike the full-production path, the filter dates are not passed through
            // ToZonedDateTime before day truncation; deviceTimeZone is used only when regrouping.
            var dataPoints = await this.GetEnergyProductionSinglePointAsync(endpoint, energySubsystem, filter.FromDate, filter.ToDate, cancellationToken);

            // Hourly and Daily return the stored daily data as is. An empty result must leave
            // here, because Min and Max below throw on an empty sequence.
            if (filter.Interval is EnergyDataInterval.Hourly or EnergyDataInterval.Daily || !dataPoints.Any())
            {
                return dataPoints;
            }

            // The earliest start and latest end across the daily points bound the first and last
            // buckets, as in the full-production path.
            var minStartDt = DateTimeOffset.FromUnixTimeSeconds(dataPoints.Min(x => x.StartDate));
            var maxEndDt = DateTimeOffset.FromUnixTimeSeconds(dataPoints.Max(x => x.EndDate));

            // Grouped by each point's start in the device zone; the in and out sums count missing
            // values as 0 and go through Round with 2 digits.
            return dataPoints.GroupBy(
                    x => new
                    {
                        startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(DateTimeOffset.FromUnixTimeSeconds(x.StartDate).ToZonedDateTime(deviceTimeZone), filter.Interval, IntervalDateType.Start, minStartDt, deviceTimeZone),
                        endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(DateTimeOffset.FromUnixTimeSeconds(x.StartDate).ToZonedDateTime(deviceTimeZone), filter.Interval, IntervalDateType.End, maxEndDt, deviceTimeZone)
                    })
                .Select(x => new EnergyProductionSinglePoint(
                    x.Key.endDate.ToUnixTimeSeconds(),
                    x.Key.startDate.ToUnixTimeSeconds(),
                    SelmelixTelemetryHelper.Round(x.Sum(y => y.InValue ?? 0D), 2),
                    SelmelixTelemetryHelper.Round(x.Sum(y => y.OutValue ?? 0D), 2)))
                .ToList();
        }

        /// <summary>
        /// Reads full rows but keeps only the saving figures. The filter dates go to the query
        /// unchanged, and the mapping takes no time zone, so the zone is used only for regrouping.
        /// </summary>
        private async Task<IEnumerable<IEnergySavingDataPoint>> GetEnergySavingPointsFromTableStorageAsync(Uri endpoint, IEnergyProductionFilter filter, string deviceTimeZone, CancellationToken cancellationToken = default)
        {
            var tableEntities = await this.GetTableEntitiesAsync(endpoint, filter.FromDate, filter.ToDate, cancellationToken);
            var dataPoints = tableEntities?.MapToEnergySavingDataPoint() ?? Enumerable.Empty<EnergySavingDataPoint>();

            // Same early exit as the other table paths: Hourly, Daily or no rows return as read,
            // which also keeps Min and Max from seeing an empty sequence.
            if (filter.Interval is EnergyDataInterval.Hourly or EnergyDataInterval.Daily || !dataPoints.Any())
            {
                return dataPoints;
            }

            var minStartDt = DateTimeOffset.FromUnixTimeSeconds(dataPoints.Min(x => x.StartDate));
            var maxEndDt = DateTimeOffset.FromUnixTimeSeconds(dataPoints.Max(x => x.EndDate));

            // Only CO2 and energy saving are summed per bucket, using the same start-based key as
            // the full-production path.
            return dataPoints.GroupBy(
                x => new
                {
                    startDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(DateTimeOffset.FromUnixTimeSeconds(x.StartDate).ToZonedDateTime(deviceTimeZone), filter.Interval, IntervalDateType.Start, minStartDt, deviceTimeZone),
                    endDate = EnergyProductionTableEntityExtension.GetIntervalDateGroup(DateTimeOffset.FromUnixTimeSeconds(x.StartDate).ToZonedDateTime(deviceTimeZone), filter.Interval, IntervalDateType.End, maxEndDt, deviceTimeZone)
                })
                .Select(x => new EnergySavingDataPoint(
                    x.Key.endDate.ToUnixTimeSeconds(),
                    x.Key.startDate.ToUnixTimeSeconds(),
                    SelmelixTelemetryHelper.Round(x.Sum(y => y.CO2Saving ?? 0D), 2),
                    SelmelixTelemetryHelper.Round(x.Sum(y => y.EnergySaving ?? 0D), 2)))
                .ToList();
        }

        /// <summary>
        /// Full-row query shared by the production, saving and net-zero paths. Unlike the
        /// single-point query, it sends no column list, so every stored property comes back.
        /// </summary>
        private async Task<IEnumerable<EnergyProductionTableEntity>> GetTableEntitiesAsync(Uri endpoint, DateTimeOffset fromDate, DateTimeOffset toDate, CancellationToken cancellationToken = default)
        {
            // The data are partitioned by day, so only the day part of the date is needed.
            fromDate = fromDate.RoundDownDatetime();
            toDate = toDate.RoundDownDatetime();

            var filter = new StringBuilder();
            // Same inclusive day-range filter on PartitionKey as the projected query, built from
            // the truncated dates.
            filter.Append($" PartitionKey ge '{fromDate.ToString("yyyy-MM-dd")}' and PartitionKey le '{toDate.ToString("yyyy-MM-dd")}'");

            // The broker's result is returned as is, possibly null; each caller replaces null with
            // an empty sequence.
            return await this.httpAzureTableBroker.GetByFilterAsync(endpoint, filter.ToString(), cancellationToken);
        }

        /// <summary>
        /// Perform the input parameters validation
        /// for the Energy Production and Energy Saving queries.
        /// </summary>
        /// <param name="filter">Details of the query.</param>
        /// <returns>Flag if validation passed.</returns>
        private bool ValidateParams(IEnergyProductionFilter filter)
        {
            // Equal dates pass; only a to date strictly before the from date throws. Both checks
            // raise through Guard.Throw.ArgumentNullException, with the message given as its name
            // argument.
            Guard.Throw.ArgumentNullException(filter.ToDate < filter.FromDate, "'From' date should be before 'to' date");
            // TotalDays counts fractional days, so a span of exactly 366 days passes, while 366
            // days plus one second throws. A range covering a whole leap year therefore fits.
            Guard.Throw.ArgumentNullException((filter.ToDate - filter.FromDate).TotalDays > 366, "Maximum period should be one year.");

            return true;
        }
    }
}
