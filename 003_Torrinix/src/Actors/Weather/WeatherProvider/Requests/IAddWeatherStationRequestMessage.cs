/*
 * Request message carrying an add-weather-station request, tagged with a discriminator and a type
 * path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherProvider/Requests/AddWeatherStation")]
public interface IAddWeatherStationRequestMessage : IRequestMessage<IAddWeatherStationRequest>
{
}
