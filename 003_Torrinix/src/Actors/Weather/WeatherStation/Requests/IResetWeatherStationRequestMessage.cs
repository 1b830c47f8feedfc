using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherStation/Requests/ResetWeatherStation")]
public interface IResetWeatherStationRequestMessage : IGrainRequestMessage<IResetWeatherStationRequest>
{
}
