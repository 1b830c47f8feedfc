using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice")]
public interface IRemoveSelmelixDeviceRequestMessage : IRequestMessage<IRemoveSelmelixDeviceRequest>
{
}
