/*
 * Weather station data contract with no members of its own beyond graph serialization.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Weather.WeatherProvider;

public interface IWeatherStationData : IGraphSerializable
{
}
