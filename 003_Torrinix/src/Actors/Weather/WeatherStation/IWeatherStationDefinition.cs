/*
 * Weather station actor settings: a geo-encoded location, a station id, a schedule string, a
 * forecast data file, the last update as a long, and an optional mock-data switch.
 */
using Torrinix.GeoEncoding;
using Torrinix.Graph;

namespace Torrinix.Actors.Weather.WeatherStation;

public interface IWeatherStationDefinition : IVirtualActorDefinition, IGeoEncoded
{
	string ForecastDataFile { get; }

	long? LastUpdateDate { get; }

	string Schedule { get; }

	string StationId { get; }

	bool? UseMockData { get; }
}
