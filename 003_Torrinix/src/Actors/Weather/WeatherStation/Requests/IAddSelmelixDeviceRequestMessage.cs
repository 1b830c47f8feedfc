using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice")]
public interface IAddSelmelixDeviceRequestMessage : IRequestMessage<IAddSelmelixDeviceRequest>
{
}
