/*
 * Response listing stations found for a nearest-stations query.
 */
using Torrinix.Graph;
using System.Collections.Generic;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public interface IGetNearestStationsResponse : IGraphSerializable
{
	IReadOnlyList<IStation> Stations { get; }
}
