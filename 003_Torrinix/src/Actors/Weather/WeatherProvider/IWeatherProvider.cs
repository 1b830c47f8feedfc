/*
 * Weather provider actor contract: read-only settings for forecasting, scheduling and station
 * batching, plus the last forecast date; the nullable values may be unset.
 */
namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
/// A weather provider vertex.
/// </summary>
public interface IWeatherProvider : IVirtualActor
{
    int DaysOfForecast { get; }

    Frequency Frequency { get; }

    int FrequencyValue { get; }

    DateTimeOffset? LastForecastDate { get; }

    IReadOnlyList<WeatherParameter> Parameters { get; }

    int ReminderInMinutes { get; }

    int StationsPerQuery { get; }

    bool? UseMockData { get; }
}
