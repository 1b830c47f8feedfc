/*
 * Fetches energy production, forecast power and historical power data for a device through an
 * authenticated graph client, keeping results in the data store under per-device keys. Each public
 * method authenticates first, then reads or refreshes its cached entry. On any exception it
 * retries authentication if the error is a connection problem, publishes an ErrorEvent flagged for
 * App Insights, and returns an empty sequence instead of throwing. Historical data grows
 * incrementally: only the range after the newest cached point is requested again.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.Providers.Models;

namespace Torrinix.AdminPortal.Services;

public sealed class HistoricalDataService : SelmelixService, IHistoricalDataService, IScopedService
{
    private readonly IDataStoreService _dataStoreService;

    public HistoricalDataService(IServiceProvider serviceProvider, IDataStoreService dataStoreService)
        : base(serviceProvider)
    {
        _dataStoreService = dataStoreService;
    }

    public async Task<IEnumerable<IEnergyProductionDataPoint>> GetEnergyProductionAsync(Guid deviceId, PeriodDaysEnum periodDays)
    {
        try
        {
            var graphClient = await AuthenticateAsync();

            // The key contains both device and period, so each period has its own entry. Day data
            // is kept for 5 minutes and every other period for 60.
            return await _dataStoreService.GetOrUpdate(
                $"/consumption/{deviceId}/{periodDays.ToString()}",
                async () =>
                {
                    EnergyProductionFilter filter = GetEnergyProductionFilter(periodDays, DateTimeOffset.Now);
                    // The check is on AppStorage.GraphClient rather than the local client; when it
                    // is null, the factory yields an empty sequence.
                    if (AppStorage.GraphClient is not null)
                    {
                        var energyProduction = await graphClient.Devices.Selmelix[deviceId].Request().GetEnergyProductionDataAsync(filter);
                        // A null response becomes an empty sequence, so callers never receive
                        // null.
                        return energyProduction ?? Enumerable.Empty<IEnergyProductionDataPoint>();
                    }

                    return Enumerable.Empty<IEnergyProductionDataPoint>();

                }, periodDays == PeriodDaysEnum.Day ? TimeSpan.FromMinutes(5) : TimeSpan.FromMinutes(60)

            );
        }
        catch (Exception ex)
        {
            if (ex.IsConnectionException())
            {
                await AuthenticationService.RetryAuthenticationAsync();
            }
            EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
            return Enumerable.Empty<IEnergyProductionDataPoint>();
        }
    }

    public async Task<IEnumerable<IPowerForecastPoint>> GetForecastPowerDataAsync(Guid deviceId, DateTimeOffset start, DateTimeOffset end)
    {
        try
        {
            var graphClient = await AuthenticateAsync();

            // The lifetime of 4 minus the current minute modulo 5 (seconds ignored) ends the entry
            // around the next five-minute mark. At minute 12 the lifetime is 2 minutes, at minute
            // 14 it is zero, and at minute 15 it is 4.
            return await _dataStoreService.GetOrUpdate(
                $"/forecast/{deviceId}",
                (async () => (await graphClient.Devices.Selmelix[deviceId].ForecastData.Request().GetPowerDataAsync(start, end).ConfigureAwait(false)).Forecast),
                TimeSpan.FromMinutes(4 - DateTime.Now.Minute % 5)
            );
        }
        catch (Exception ex)
        {
            if (ex.IsConnectionException())
            {
                await AuthenticationService.RetryAuthenticationAsync();
            }
            EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
            return Enumerable.Empty<IPowerForecastPoint>();
        }
    }

    public async Task<IEnumerable<IPowerForecastPoint>> GetHistoricalPowerDataAsync(Guid deviceId, DateTimeOffset start, DateTimeOffset end)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            // Point timestamps are Unix seconds, so the requested bounds are converted to UTC
            // seconds before comparing.
            var startTimeStamp = start.ToUniversalTime().ToUnixTimeSeconds();

            // The cache is used only when it holds at least one point; otherwise the full range is
            // fetched below.
            if (_dataStoreService.TryGetValue<IReadOnlyList<IPowerForecastPoint>>($"/historical/{deviceId}", out var cachedData) && cachedData.Any())
            {
                var endTimeStamp = end.ToUniversalTime().ToUnixTimeSeconds();
                var maxTimeStamp = cachedData.Max(x => x.TimeStamp);

                // If the cache already reaches the requested end, the cached points within the
                // requested range are returned.
                if (endTimeStamp <= maxTimeStamp)
                {
                    return cachedData.Where(x => x.TimeStamp >= startTimeStamp && x.TimeStamp <= endTimeStamp).ToList();
                }

                // Only the gap from the newest cached point to the requested end is fetched.
                var latestData = await graphClient.Devices.Selmelix[deviceId].HistoricalData.Request().GetPowerDataAsync(DateTimeOffset.FromUnixTimeSeconds(maxTimeStamp), end).ConfigureAwait(false);
                // Cached points before the requested start are dropped. For example, with a cache
                // covering 100 to 400 and a request for 200 to 500, the points from 400 to 500 are
                // fetched, and the cached 200 to 400 plus those new points are stored.
                var newData = cachedData.Where(x => x.TimeStamp >= startTimeStamp);
                IReadOnlyList<IPowerForecastPoint> data = newData.Concat(latestData).ToList();
                // The merged list replaces the stored entry, so the next call extends from its
                // newest point.
                _dataStoreService.Update($"/historical/{deviceId}", () => data);
                return data;
            }

            // With no usable cache, the whole start-to-end range is fetched, and no lifetime is
            // passed, unlike the other two entries.
            return await _dataStoreService.GetOrUpdate(
                $"/historical/{deviceId}",
                (async () => await graphClient.Devices.Selmelix[deviceId].HistoricalData.Request().GetPowerDataAsync(start, end).ConfigureAwait(false)));
        }
        catch (Exception ex)
        {
            if (ex.IsConnectionException())
            {
                await AuthenticationService.RetryAuthenticationAsync();
            }
            EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
            return Enumerable.Empty<IPowerForecastPoint>();
        }
    }

    /// <summary>
    /// One point per bar of the energy chart: the hours of a day, the days of a week, the weeks of a month and the
    /// months of a semester. Periods not mapped here fall back to hourly intervals.
    /// </summary>
    private EnergyDataInterval GetEnergyDataInterval(PeriodDaysEnum periodDays) => periodDays switch
    {
        PeriodDaysEnum.Day => EnergyDataInterval.Hourly,
        PeriodDaysEnum.Week => EnergyDataInterval.Daily,
        PeriodDaysEnum.Month => EnergyDataInterval.Weekly,
        PeriodDaysEnum.Semester => EnergyDataInterval.Monthly,
        _ => EnergyDataInterval.Hourly
    };

    /// <summary>
    /// The enum's numeric value is taken as a day count: a value of 7 gives a window from seven
    /// days before endtime up to endtime, split into the interval chosen for that period.
    /// </summary>
    private EnergyProductionFilter GetEnergyProductionFilter(PeriodDaysEnum periodDays, DateTimeOffset endtime)
    {
        var interval = GetEnergyDataInterval(periodDays);
        return new EnergyProductionFilter(endtime.AddDays(-1 * (int)periodDays), interval, endtime);
    }
}
