/*
 * Request to reset a weather station, giving a reason.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

public interface IResetWeatherStationRequest : IGraphSerializable
{
	string Reason { get; }
}
