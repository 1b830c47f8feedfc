/*
 * One forecast sample at a long Date value. Temperature, the three irradiance values and wind
 * speed are always present, while pressure, cloud cover, dew point and humidity are optional.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Weather;

public interface IWeatherForecastPoint : IGraphSerializable
{
	long Date { get; }

	double AmbientTemperature { get; }

	double? AtmosphericPressure { get; }

	double? CloudCoverIndex { get; }

	double? DewPoint { get; }

	double DiffuseIrradiance { get; }

	double DirectIrradiance { get; }

	double GlobalIrradiance { get; }

	double? RelativeHumidity { get; }

	double WindSpeed { get; }
}
