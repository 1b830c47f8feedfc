/*
 * Weather-data query message built on the grain request message interface; its payload is a
 * get-weather-data request.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherProvider/Requests/GetWeatherData")]
public interface IGetWeatherDataRequestMessage : IGrainRequestMessage<IGetWeatherDataRequest>
{
}
