/*
 * Request to reset the weather provider, giving a reason.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

public interface IResetWeatherProviderRequest : IGraphSerializable
{
	string Reason { get; }
}
