/*
 * Request message carrying a remove-weather-station request, tagged with a type discriminator and
 * a fixed type path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation")]
public interface IRemoveWeatherStationRequestMessage : IRequestMessage<IRemoveWeatherStationRequest>
{
}
