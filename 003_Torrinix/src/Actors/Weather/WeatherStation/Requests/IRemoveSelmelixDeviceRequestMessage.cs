/*
 * Request message carrying a remove-Selmelix-device request, tagged with a discriminator and a
 * type path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice")]
public interface IRemoveSelmelixDeviceRequestMessage : IRequestMessage<IRemoveSelmelixDeviceRequest>
{
}
