/*
 * Weather readings for a data point. Measured quantities are nullable decimals, and conditions
 * such as fog, rain or hail are nullable flags, so null stays distinct from false.
 */
using Torrinix.Common.TimeSeries;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites.Weather;

public interface IWeatherObservation : IDataPoint
{
	decimal? AccumulatedPrecipitation { get; }

	decimal? CloudCover { get; }

	decimal? DewPoint { get; }

	decimal? FeelsLike { get; }

	bool? Fog { get; }

	bool? Hail { get; }

	decimal? Pressure { get; }

	bool? Rain { get; }

	decimal? RelativeHumidity { get; }

	bool? Snow { get; }

	decimal? Temperature { get; }

	bool? Thunder { get; }

	bool? Tornado { get; }

	decimal? Visibility { get; }

	decimal? WindDirection { get; }

	decimal? WindGust { get; }

	decimal? WindSpeed { get; }
}
