using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherProvider/Requests/GetWeatherData")]
public interface IGetWeatherDataRequestMessage : IGrainRequestMessage<IGetWeatherDataRequest>
{
}
