/*
 * Nested shape of fetched weather data. An IWeatherValue for one station holds dated entries, and
 * each entry wraps a station date value whose list pairs a WeatherParameter with a nullable
 * reading.
 */
using Torrinix.Common;
using Torrinix.Graph;
using System;
using System.Collections.Generic;

namespace Torrinix.Actors.Weather.WeatherProvider;

public interface IWeatherDateParameter : IGraphSerializable
{
	DateTimeOffset Date
	{
		get;
	}

	IWeatherStationDateValue DateParameterValues
	{
		get;
	}
}

public interface IWeatherParameterValues : IGraphSerializable
{
	WeatherParameter Parameter { get; }

	double? Value { get; }
}

public interface IWeatherStationDateValue : IGraphSerializable
{
	DateTimeOffset Date { get; }

	IReadOnlyList<IWeatherParameterValues> ParameterValuesList { get; }
}

public interface IWeatherValue : IGraphSerializable
{
	/// <summary>
	/// Despite the Dic suffix this is a list, so finding an entry by date needs a scan, and
	/// duplicate dates are not ruled out.
	/// </summary>
	IReadOnlyList<IWeatherDateParameter> DateParameterValuesDic { get; }

	DateTimeOffset FetchDate { get; }

	string StationId { get; }
}
