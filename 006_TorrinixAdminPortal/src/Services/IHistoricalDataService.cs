using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.Providers.Models;


namespace Torrinix.AdminPortal.Services
{
    /// <summary>
    /// Scoped service for energy and power time series of a single device.
    /// </summary>
    public interface IHistoricalDataService : IScopedService
    {
        /// <summary>
        /// Get detailed energy production sample
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="periodDays"></param>
        /// <returns></returns>
        Task<IEnumerable<IEnergyProductionDataPoint>> GetEnergyProductionAsync(Guid deviceId, PeriodDaysEnum periodDays);

        /// <summary>
        /// Get all historical data
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        Task<IEnumerable<IPowerForecastPoint>> GetHistoricalPowerDataAsync(Guid deviceId, DateTimeOffset start, DateTimeOffset end);

        /// <summary>
        /// Get all forecast data
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        Task<IEnumerable<IPowerForecastPoint>> GetForecastPowerDataAsync(Guid deviceId, DateTimeOffset start, DateTimeOffset end);
    }
}
