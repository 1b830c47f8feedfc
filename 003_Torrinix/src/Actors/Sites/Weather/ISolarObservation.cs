/*
 * Solar geometry and radiation values attached to a time-series data point. Every member is a
 * nullable decimal, so a sample may carry any subset of them, and no units are fixed at this
 * level.
 */
using Torrinix.Common.TimeSeries;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites.Weather;

public interface ISolarObservation : IDataPoint
{
	decimal? AirVaporPressure { get; }

	decimal? BarometricPressure { get; }

	decimal? ClearnessIndexForDirectBeamRadiation { get; }

	decimal? EquationOfTime { get; }

	decimal? EstimatedShortwaveRadiation { get; }

	decimal? ExtraterrestrialRadiation { get; }

	decimal? InverseRelativeDistance { get; }

	decimal? PrecipitableWaterInAtmosphere { get; }

	decimal? SolarDeclination { get; }

	decimal? SolarZenithAngle { get; }

	decimal? TimeOfSolarNoon { get; }

	decimal? TransmissivityIndexForDiffuseRadiation { get; }
}
