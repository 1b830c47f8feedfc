/*
 * Reset message for a weather station, based on the grain request message interface and tagged
 * with a type discriminator.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherStation/Requests/ResetWeatherStation")]
public interface IResetWeatherStationRequestMessage : IGrainRequestMessage<IResetWeatherStationRequest>
{
}
