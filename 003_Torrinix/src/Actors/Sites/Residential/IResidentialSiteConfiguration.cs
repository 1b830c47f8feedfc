/*
 * Configuration component for a residential site, holding location and climate values. Each value
 * is nullable, so any of them may be absent.
 */
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Sites.Residential;

[ConfigurableComponentType(ConfigurableComponentType.Site)]
public interface IResidentialSiteConfiguration : IComponentConfiguration
{
	double? AnnualAverageAtmosphericPressure { get; }

	double? AnnualAverageTemperature { get; }

	double? Elevation { get; }

	double? Latitude { get; }

	double? Longitude { get; }
}
