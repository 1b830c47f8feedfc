/*
 * Turns device interval telemetry into energy production series, single-subsystem production
 * series and saving series, and fetches the same kinds of series plus a net-zero figure for a
 * device from an endpoint. The conversion methods work on an in-memory telemetry list within a
 * from–to range and the device's time zone. The asynchronous methods take a device id, an endpoint
 * and, for series, a filter object instead. Where a default interval is declared, it is hourly.
 * Two older per-component methods are marked obsolete in favour of GetEnergyProductionAsync.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System.Collections.Immutable;

namespace Torrinix.Providers
{
    /// <summary>
    /// Represents a provider interface for retrieving consumption data of an electric vehicle based on the Selmelix Id.
    /// </summary>
    public interface ISelmelixAnalysisDataProvider
    {
        /// <summary>
        /// Runs synchronously over the supplied telemetry list, yet still accepts a cancellation
        /// token.
        /// </summary>
        IEnumerable<IEnergyProductionDataPoint> DeviceIntervalTelemetryToEnergyProduction(
            ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList,
            DateTimeOffset fromDate,
            DateTimeOffset toDate,
            string deviceTimeZone,
            EnergyDataInterval energyDataInterval = EnergyDataInterval.Hourly,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes the same inputs as the production conversion, plus the energy subsystem to report
        /// on.
        /// </summary>
        IEnumerable<IEnergyProductionSinglePoint> DeviceIntervalTelemetryToEnergyProductionSinglePoint(
            ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList,
            DateTimeOffset fromDate,
            DateTimeOffset toDate,
            EnergySubsystem energySubsystem,
            string deviceTimeZone,
            EnergyDataInterval energyDataInterval = EnergyDataInterval.Hourly,
            CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Unlike the other two conversions, the interval and the cancellation token have no
        /// defaults here. The interval also comes before the time zone, so positional callers must
        /// follow this order.
        /// </summary>
        IEnumerable<IEnergySavingDataPoint> DeviceIntervalTelemetryToEnergySaving(
            ImmutableList<SelmelixDeviceIntervalTelemetry> deviceIntervalTelemetryList,
            DateTimeOffset fromDate,
            DateTimeOffset toDate,
            EnergyDataInterval energyDataInterval,
            string deviceTimeZone,
            CancellationToken cancellationToken);

        /// <summary>
        /// Takes an explicit from–to range instead of a filter and yields one data point, not a
        /// sequence.
        /// </summary>
        Task<IEnergyNetZeroDataPoint> GetEnergyNetZeroAsync(
            Guid deviceId,
            Uri endpoint,
            DateTimeOffset fromDate,
            DateTimeOffset toDate,
            string deviceTimeZone,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The range and interval come from the filter object, not from separate parameters.
        /// </summary>
        Task<IEnumerable<IEnergyProductionDataPoint>> GetEnergyProductionAsync(
            Guid deviceId,
            Uri endpoint,
            IEnergyProductionFilter filter,
            string deviceTimeZone,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Filtered production for a single energy subsystem. The subsystem comes before the filter
        /// in the argument list.
        /// </summary>
        Task<IEnumerable<IEnergyProductionSinglePoint>> GetEnergyProductionSinglePointAsync(
            Guid deviceId,
            Uri endpoint,
            EnergySubsystem energySubsystem,
            IEnergyProductionFilter filter,
            string deviceTimeZone,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The saving counterpart of the filtered production query, with the same parameters.
        /// </summary>
        Task<IEnumerable<IEnergySavingDataPoint>> GetEnergySavingAsync(
            Guid deviceId,
            Uri endpoint,
            IEnergyProductionFilter filter,
            string deviceTimeZone,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the energy storage system production data of the device with the specified Selmelix Id.
        /// </summary>
        [Obsolete("Please use GetEnergyProductionAsync instead.")]
        Task<IEnumerable<IEnergyProductionPoint>> GetESSEnergyProductionAsync(Guid selmelixId, DateTimeOffset start, DateTimeOffset end);

        /// <summary>
        /// Gets the solar PV production data of the device with the specified Selmelix Id.
        /// </summary>
        [Obsolete("Please use GetEnergyProductionAsync instead.")]
        Task<IEnumerable<IEnergyProductionPoint>> GetPVEnergyProductionAsync(Guid selmelixId, DateTimeOffset start, DateTimeOffset end);
    }
}
