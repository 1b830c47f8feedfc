/*
 * Request naming, by Guid, a weather station to remove.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

public interface IRemoveWeatherStationRequest : IGraphSerializable
{
	Guid StationId { get; }
}
