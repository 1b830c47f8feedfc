/*
 * Request naming, by Guid, a Selmelix device to remove from a weather station.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

public interface IRemoveSelmelixDeviceRequest : IGraphSerializable
{
	Guid DeviceId { get; }
}
