/*
 * Request naming, by Guid, a Selmelix device to add to a weather station.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

public interface IAddSelmelixDeviceRequest : IGraphSerializable
{
	Guid DeviceId { get; }
}
