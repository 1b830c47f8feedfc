using Torrinix.Graph;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
/// Weather provider actor settings. They give the forecast horizon in days, a sampling step formed
/// from Frequency and FrequencyValue, the parameters to fetch, a reminder period in minutes and the
/// number of stations per query. Several settings use short JSON names.
/// </summary>
public interface IWeatherProviderDefinition : IVirtualActorDefinition
{
	[JsonPropertyName("daysFc")]
	int DaysOfForecast { get; }

	[JsonPropertyName("freq")]
	Frequency Frequency { get; }

	[JsonPropertyName("freqValue")]
	int FrequencyValue { get; }

	DateTimeOffset? LastForecastDate { get; }

	IReadOnlyList<WeatherParameter> Parameters { get; }

	[JsonPropertyName("reminder")]
	int ReminderInMinutes { get; }

	[JsonPropertyName("stationsPq")]
	int StationsPerQuery { get; }

	bool? UseMockData { get; }
}
