/*
 * Response message wrapping a get-weather-data response, with a type path attribute and no
 * discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherProvider/Responses/GetWeatherData")]
public interface IGetWeatherDataResponseMessage : IResponseMessage<IGetWeatherDataResponse>
{
}
