/*
 * Turns daily energy rows from table storage and interval telemetry into data points that each
 * span one day. It also computes hour, week and month boundaries clamped to a given date. Each
 * mapper gets a date, by parsing the partition key or from the telemetry's LocalTime, and
 * truncates it to midnight through RoundDownDatetime. It then emits the day's start and end as
 * Unix seconds. Overloads given a time zone take their offset from ToZonedDateTime, and those
 * without one use a zero offset. Missing meter values become zero in full data points, but
 * single-subsystem points pass them through unchanged.
 */
using System.Globalization;
using Azure;
using Azure.Data.Tables;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Extensions;
using Torrinix.Common.Services.SelmelixAnalysis.Tables;
using Microsoft.Extensions.Logging;
// ReSharper disable AssignNullToNotNullAttribute

namespace Torrinix.Common.Services.SelmelixAnalysis
{
    public static class EnergyProductionTableEntityExtension
    {
        /// <summary>
        /// Partition keys must match this exact pattern. Otherwise the Guard call in each entity
        /// mapper throws an InvalidDataException naming PartitionKey.
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd";
        public const string DateMonthDayFormat = "MM-dd";

        /// <summary>
        /// Finds the start or end of the hour, week or month that contains currentOffset. It
        /// re-stamps that boundary with timeZone's offset and clamps it against dateTime. A Start
        /// is never earlier than dateTime, and an End is never later. Any other interval throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DateTimeOffset GetIntervalDateGroup(this DateTimeOffset currentOffset,
            EnergyDataInterval interval, IntervalDateType intervalDateType,
            DateTimeOffset dateTime, string timeZone)
        {
            DateTimeOffset result;
            switch (interval)
            {
                case EnergyDataInterval.Hourly:
                    const long ticksPerHour = TimeSpan.TicksPerHour;
                    // Round up ticks
                    result
                        = new DateTimeOffset((currentOffset.Ticks + ticksPerHour - 1) /
                                             ticksPerHour * ticksPerHour, currentOffset.Offset);
                    if (intervalDateType == IntervalDateType.Start)
                    {
                        result = result.AddHours(-1);
                    }

                    break;
                case EnergyDataInterval.Weekly:
                    // Start of the week is Monday
                    result = currentOffset
                        .AddDays((0 - (int) currentOffset.DayOfWeek + 7) % 7)
                        .AddDays(1);
                    if (intervalDateType == IntervalDateType.Start)
                    {
                        // C# % keeps the dividend's sign, so the step is between -6 and 0.
                        // Wednesday gives (1-3-7)%7 = -2 days, back to Monday. Sunday gives -6,
                        // and Monday gives 0, so a Monday is its own Start.
                        result
                            = currentOffset.AddDays((1 - (int) currentOffset.DayOfWeek - 7) % 7);
                    }

                    break;
                case EnergyDataInterval.Monthly:
                    // End is midnight on the first of the next month, and Start is midnight on the
                    // first of the current month. Both keep currentOffset's offset until the
                    // re-stamp below.
                    result = new DateTimeOffset(currentOffset.Year,
                            currentOffset.Month, 1, 0, 0, 0, currentOffset.Offset)
                        .AddMonths(1);
                    if (intervalDateType == IntervalDateType.Start)
                    {
                        result = new DateTimeOffset(currentOffset.Year,
                            currentOffset.Month, 1, 0, 0, 0, currentOffset.Offset);
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(interval));
            }

            // The clock fields are kept and only the offset is replaced. The boundary therefore
            // stays the same wall-clock time, now read in timeZone.
            result = result.SetOffSetByTimeZone(timeZone);
            if (intervalDateType == IntervalDateType.Start)
            {
                return result < dateTime ? dateTime : result;
            }
            return result > dateTime ? dateTime : result;
        }

        /// <summary>
        /// Select is deferred, so a malformed partition key throws only when the result is
        /// enumerated.
        /// </summary>
        public static IEnumerable<EnergyProductionSinglePoint> MapToDeviceEnergyProductionSinglePoint(
            this IEnumerable<EnergyProductionTableEntity> entities,
            EnergySubsystem energySubsystem)
        {
            return entities
                .Select(entity => entity.MapToEnergyProductionSinglePoint(energySubsystem));
        }

        public static EnergyProductionDataPoint MapToEnergyProductionDataPoint(
            this EnergyProductionTableEntity entity, string timeZone)
        {
            // Only Year, Month and Day of the parsed value are used afterwards. The offset the
            // parse assigns therefore does not reach the output.
            Guard.Throw
                .InvalidDataException(!DateTimeOffset.TryParseExact(entity.PartitionKey, DateFormat,
                        DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None,
                        out DateTimeOffset partitionKeyDate),
                    nameof(entity.PartitionKey));
            // Midnight of the key's date, carrying the offset that the zone reports for the parsed
            // instant.
            partitionKeyDate = RoundDownDatetime(partitionKeyDate, timeZone);

            // AddDays keeps the offset, so tEnd is always exactly 86400 seconds after tStart.
            long tEnd = partitionKeyDate.AddDays(1).ToUnixTimeSeconds();
            long tStart = partitionKeyDate.ToUnixTimeSeconds();

            return new EnergyProductionDataPoint(tEnd, tStart,
                null, null, null, null, null)
            {
                EssIn = entity.EssIn.GetValueOrDefault().Round(),
                EssOut = entity.EssOut.GetValueOrDefault().Round(),
                EvAcIn = entity.EvAcIn.GetValueOrDefault().Round(),
                EvAcOut = entity.EvAcOut.GetValueOrDefault().Round(),
                EvDcIn = entity.EvDcIn.GetValueOrDefault().Round(),
                EvDcOut = entity.EvDcOut.GetValueOrDefault().Round(),
                GridIn = entity.GridIn.GetValueOrDefault().Round(),
                GridOut = entity.GridOut.GetValueOrDefault().Round(),
                HomeIn = entity.HomeIn.GetValueOrDefault().Round(),
                HomeOut = entity.HomeOut.GetValueOrDefault().Round(),
                PvIn = entity.PvIn.GetValueOrDefault().Round(),
                PvOut = entity.PvOut.GetValueOrDefault().Round(),
                CO2Saving = entity.CO2Saving.GetValueOrDefault().Round(),
                EnergySaving = entity.EnergySaving.GetValueOrDefault().Round()
            };
        }

        public static EnergyProductionDataPoint MapToEnergyProductionDataPoint(this SelmelixDeviceIntervalTelemetry telemetry, string timeZone)
        {
            // Uses the calendar date of LocalTime as the day, with the zone's offset.
            var partitionKeyDate = RoundDownDatetime(telemetry.LocalTime, timeZone);
            long tEnd = partitionKeyDate.AddDays(1).ToUnixTimeSeconds();
            long tStart = partitionKeyDate.ToUnixTimeSeconds();

            // A missing meter section makes the null-conditional yield null, which
            // GetValueOrDefault turns into 0 before rounding.
            return new EnergyProductionDataPoint(tEnd, tStart, null, null, null, null, null)
            {
                EssIn = (telemetry.MeterReadings.Battery?.In).GetValueOrDefault().Round(),
                EssOut = (telemetry.MeterReadings.Battery?.Out).GetValueOrDefault().Round(),
                EvAcIn = (telemetry.MeterReadings.EVAC?.In).GetValueOrDefault().Round(),
                EvAcOut = (telemetry.MeterReadings.EVAC?.Out).GetValueOrDefault().Round(),
                EvDcIn = (telemetry.MeterReadings.EVDC?.In).GetValueOrDefault().Round(),
                EvDcOut = (telemetry.MeterReadings.EVDC?.Out).GetValueOrDefault().Round(),
                GridIn = (telemetry.MeterReadings.Grid?.In).GetValueOrDefault().Round(),
                GridOut = (telemetry.MeterReadings.Grid?.Out).GetValueOrDefault().Round(),
                HomeIn = (telemetry.MeterReadings.Home?.In).GetValueOrDefault().Round(),
                HomeOut = (telemetry.MeterReadings.Home?.Out).GetValueOrDefault().Round(),
                PvIn = (telemetry.MeterReadings.PhotoVoltaic?.In).GetValueOrDefault().Round(),
                PvOut = (telemetry.MeterReadings.PhotoVoltaic?.Out).GetValueOrDefault().Round(),
                CO2Saving = (telemetry.MeterReadings.Co2Saving).GetValueOrDefault().Round(),
                EnergySaving = (telemetry.MeterReadings.EnergySaving).GetValueOrDefault().Round()
            };
        }

        /// <summary>
        /// Lazily maps each telemetry item with the single-item overload, using the same zone.
        /// </summary>
        public static IEnumerable<EnergyProductionDataPoint> MapToEnergyProductionDataPoint(
            this IEnumerable<SelmelixDeviceIntervalTelemetry> telemetryList, string timeZone)
        {
            return telemetryList
                .Select(entity => entity.MapToEnergyProductionDataPoint(timeZone));
        }

        /// <summary>
        /// Lazily maps each entity. A malformed key throws during enumeration.
        /// </summary>
        public static IEnumerable<EnergyProductionDataPoint> MapToEnergyProductionDataPoint(this IEnumerable<EnergyProductionTableEntity> entities, string timeZone)
        {
            return entities
                .Select(entity => entity.MapToEnergyProductionDataPoint(timeZone));
        }
        
        public static EnergyProductionSinglePoint MapToEnergyProductionSinglePoint(
            this EnergyProductionTableEntity entity, EnergySubsystem energySubsystem)
        {
            // No zone is passed to RoundDownDatetime here, so the day starts at UTC midnight of
            // the key's date. The In and Out values are passed on as read, without defaulting or
            // rounding.
            Guard.Throw
                .InvalidDataException(!DateTimeOffset.TryParseExact(entity.PartitionKey, DateFormat,
                        DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeLocal,
                    out DateTimeOffset partitionKeyDate),
                    nameof(entity.PartitionKey));
            partitionKeyDate = RoundDownDatetime(partitionKeyDate);
            return energySubsystem switch
            {
                EnergySubsystem.Ess => new EnergyProductionSinglePoint(
                    partitionKeyDate.AddDays(1).ToUnixTimeSeconds(),
                    partitionKeyDate.ToUnixTimeSeconds(), entity.EssIn, entity.EssOut),
                EnergySubsystem.EvAc => new EnergyProductionSinglePoint(
                    partitionKeyDate.AddDays(1).ToUnixTimeSeconds(),
                    partitionKeyDate.ToUnixTimeSeconds(), entity.EvAcIn, entity.EvAcOut),
                EnergySubsystem.EvDc => new EnergyProductionSinglePoint(
                    partitionKeyDate.AddDays(1).ToUnixTimeSeconds(),
                    partitionKeyDate.ToUnixTimeSeconds(), entity.EvDcIn, entity.EvDcOut),
                EnergySubsystem.Grid => new EnergyProductionSinglePoint(
                    partitionKeyDate.AddDays(1).ToUnixTimeSeconds(),
                    partitionKeyDate.ToUnixTimeSeconds(), entity.GridIn, entity.GridOut),
                EnergySubsystem.Home => new EnergyProductionSinglePoint(
                    partitionKeyDate.AddDays(1).ToUnixTimeSeconds(),
                    partitionKeyDate.ToUnixTimeSeconds(),
                    entity.HomeIn, entity.HomeOut),
                EnergySubsystem.Pv => new EnergyProductionSinglePoint(
                    partitionKeyDate.AddDays(1).ToUnixTimeSeconds(),
                    partitionKeyDate.ToUnixTimeSeconds(),
                    entity.PvIn, entity.PvOut),
                _ => throw new ArgumentOutOfRangeException(
                    nameof(energySubsystem), energySubsystem, null)
            };
        }

        /// <summary>
        /// Uses the same UTC-midnight day as the single-point mapper. Null savings become 0, but
        /// unlike the production mapper they are not rounded.
        /// </summary>
        public static EnergySavingDataPoint MapToEnergySavingDataPoint(
            this EnergyProductionTableEntity entity)
        {
            Guard.Throw
                .InvalidDataException(!DateTimeOffset.TryParseExact(entity.PartitionKey, DateFormat,
                        DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeLocal,
                        out DateTimeOffset partitionKeyDate),
                    nameof(entity.PartitionKey));
            partitionKeyDate = RoundDownDatetime(partitionKeyDate);

            long tEnd = partitionKeyDate.AddDays(1).ToUnixTimeSeconds();
            long tStart = partitionKeyDate.ToUnixTimeSeconds();

            return new EnergySavingDataPoint(tEnd, tStart, null, null)
            {
                CO2Saving = entity.CO2Saving.GetValueOrDefault(),
                EnergySaving = entity.EnergySaving.GetValueOrDefault()
            };
        }

        /// <summary>
        /// Deferred like the other collection mappers.
        /// </summary>
        public static IEnumerable<EnergySavingDataPoint> MapToEnergySavingDataPoint(this IEnumerable<EnergyProductionTableEntity> entities)
        {
            return entities
                .Select(entity => entity.MapToEnergySavingDataPoint());
        }

        /// <summary>
        /// Keeps the calendar date as dto's own clock shows it, drops the time, and attaches a new
        /// offset. A null or blank zone gives offset zero. Otherwise the offset is the one the zone
        /// has at dto's instant, not necessarily the one it has at midnight.
        /// </summary>
        public static DateTimeOffset RoundDownDatetime(this DateTimeOffset dto, string? timeZone = null)
        {
            TimeSpan offset = TimeSpan.Zero;
            if (!string.IsNullOrWhiteSpace(timeZone))
            {
                offset = dto.ToZonedDateTime(timeZone).Offset;
            }
            return new DateTimeOffset(dto.Year, dto.Month, dto.Day, 0, 0, 0, offset);
        }

        /// <summary>
        /// Same truncation, but with a caller-supplied fixed offset and no zone lookup.
        /// </summary>
        public static DateTimeOffset RoundDownDatetime(this DateTimeOffset dto, TimeSpan offset)
        {
            return new DateTimeOffset(dto.Year, dto.Month, dto.Day, 0, 0, 0, offset);
        }

        /// <summary>
        /// Rebuilds from whole fields, so milliseconds and smaller parts of dto are dropped.
        /// </summary>
        public static DateTimeOffset SetOffSetByTimeZone(this DateTimeOffset dto, string timeZone)
        {
            var timeSpan = dto.ToZonedDateTime(timeZone).Offset;
            return new DateTimeOffset(dto.Year, dto.Month, dto.Day, dto.Hour, dto.Minute, dto.Second, timeSpan);
        }
    }
}
