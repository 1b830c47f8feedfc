/*
 * Query for stations near a point for the listed parameters. Start and end dates are both optional
 * bounds.
 */
using Torrinix.GeoEncoding;
using Torrinix.Graph;
using System;
using System.Collections.Generic;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

public interface IGetNearestStationsRequest : IGraphSerializable
{
	DateTimeOffset? EndDate { get; }

	IPoint Location { get; }

	IReadOnlyList<WeatherParameter> Parameters { get; }

	DateTimeOffset? StartDate { get; }
}
