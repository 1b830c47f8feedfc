/*
 * Request message carrying an add-Selmelix-device request, tagged with a discriminator and a type
 * path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice")]
public interface IAddSelmelixDeviceRequestMessage : IRequestMessage<IAddSelmelixDeviceRequest>
{
}
