/*
 * Query for one station's data from a required start to an optional end, in steps of StepValue
 * units of Frequency. The station id here is a string, not a Guid.
 */
using Torrinix.Graph;
using System;
using System.Collections.Generic;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

public interface IGetWeatherDataRequest : IGraphSerializable
{
	DateTimeOffset? EndDate { get; }

	Frequency Frequency { get; }

	IReadOnlyList<WeatherParameter> Parameters { get; }

	DateTimeOffset StartDate { get; }

	string StationId { get; }

	int StepValue { get; }
}
