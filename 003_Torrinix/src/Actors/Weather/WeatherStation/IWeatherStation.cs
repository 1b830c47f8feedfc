/*
 * Weather station actor contract that is also geo-encoded; the station id is required, while the
 * other members are nullable.
 */
using Torrinix.GeoEncoding;

namespace Torrinix.Actors.Weather.WeatherStation;

/// <summary>
/// A weather station vertex.
/// </summary>
public interface IWeatherStation : IVirtualActor, IGeoEncoded
{
    string? ForecastDataFile { get; }

    long? LastUpdateDate { get; }

    string? Schedule { get; }

    string StationId { get; }

    bool? UseMockData { get; }
}
