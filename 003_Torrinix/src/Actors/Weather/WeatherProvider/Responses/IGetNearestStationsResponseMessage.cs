/*
 * Response message wrapping a get-nearest-stations response; only a type path is attached, with no
 * discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Weather/WeatherProvider/Responses/GetNearestStations")]
public interface IGetNearestStationsResponseMessage : IResponseMessage<IGetNearestStationsResponse>
{
}
