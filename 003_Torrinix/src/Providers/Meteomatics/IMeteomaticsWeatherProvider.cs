using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.GeoEncoding;
using Torrinix.Providers.Weather;

namespace Torrinix.Providers.Meteomatics;

/// <summary>
/// Handler responsible for Meteomatics resource retrieval
/// </summary>
public interface IMeteomaticsWeatherProvider
{
    /// <summary>
    /// Get the collection of station details and detail available when requesting for weather details
    /// </summary>
    /// <param name="locationPoint">Specific location to search for a station in radius</param>
    /// <param name="parameters">A parameters represents a type of request we want to get</param>
    /// <param name="startDate">Override the date to be taken as reference.</param>
    /// <param name="endDate">Get weather history</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> to be used.</param>
    /// <returns>A list of satisfactory <see cref="StationModel" /> or an empty list.</returns>
    Task<List<StationModel>> GetNearestStationsByLocationAsync(
        Point locationPoint,
        IReadOnlyList<WeatherParameter> parameters,
        DateTimeOffset? startDate,
        DateTimeOffset? endDate,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Get the collection of station details and detail available when requesting for weather details 
    /// given the limited bounding box
    /// </summary>
    /// <param name="locationMaxPoint">A specific location in boundary to search for a station in radius</param>
    /// <param name="locationMinPoint">A specific location in boundary to search for a station in radius</param>
    /// <param name="parameters">A parameters represents a type of request we want to get</param>
    /// <param name="startDate">Override the date to be taken as reference, so we can get weather history.</param>
    /// <param name="endDate">Get weather history</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> to be used.</param>
    /// <returns>A list of satisfactory <see cref="StationModel" /> or an empty list.</returns>
    Task<List<StationModel>> GetNearestStationsByLocationAsync(
        Point locationMaxPoint,
        Point locationMinPoint,
        IReadOnlyList<WeatherParameter> parameters,
        DateTimeOffset? startDate,
        DateTimeOffset? endDate,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the weather data by station id.
    /// </summary>
    /// <param name="stationId">The station id</param>
    /// <param name="parameters">The parameters to get data for</param>
    /// <param name="startDate">The start date and time</param>
    /// <param name="endDate">The optional end date and time</param>
    /// <param name="frequency">The weather frequency</param>
    /// <param name="frequencyValue">The weather frequency value</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The weather data.</returns>
    Task<WeatherValuesModel> GetWeatherDataByStationAsync(
        string stationId,
        IEnumerable<WeatherParameter> parameters,
        DateTimeOffset startDate,
        DateTimeOffset? endDate,
        Frequency frequency,
        int frequencyValue,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the weather data by a list of station ids.
    /// </summary>
    /// <param name="stationIdList">The list of station ids</param>
    /// <param name="parameters">The parameters to get data for</param>
    /// <param name="startDate">The start date and time</param>
    /// <param name="endDate">The optional end date and time</param>
    /// <param name="frequency">The weather frequency</param>
    /// <param name="frequencyValue">The weather frequency value</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The weather data.</returns>
    Task<Dictionary<string, WeatherValuesModel>> GetWeatherDataByStationListAsync(
        IEnumerable<string> stationIdList,
        IEnumerable<WeatherParameter> parameters,
        DateTimeOffset startDate,
        DateTimeOffset? endDate,
        Frequency frequency,
        int frequencyValue,
        CancellationToken cancellationToken = default);
}
