/*
 * Request naming, by Guid, a weather station to add.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

public interface IAddWeatherStationRequest : IGraphSerializable
{
	Guid StationId { get; }
}
