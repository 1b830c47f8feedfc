using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation")]
public interface IRemoveWeatherStationRequestMessage : IRequestMessage<IRemoveWeatherStationRequest>
{
}
