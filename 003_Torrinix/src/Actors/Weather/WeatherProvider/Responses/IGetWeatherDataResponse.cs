/*
 * Response carrying the weather values for one station.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public interface IGetWeatherDataResponse : IGraphSerializable
{
	IWeatherValue WeatherValues { get; }
}
