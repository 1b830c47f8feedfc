/*
 * Tariff record with its source, names, utility, dates and descriptive text. The rate structure,
 * the weekday and weekend schedules and the full tariff are kept as raw JSON strings, not parsed
 * at this level.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs;

public interface ITariffDefinition : IGraphSerializable
{
	string Country { get; }

	string Description { get; }

	/// <summary>
	/// Dates are stored as longs rather than date types. EndDate is nullable, so a tariff may have
	/// no end, while StartDate is always present.
	/// </summary>
	long? EndDate { get; }

	string EnergyComments { get; }

	string EnergyRateStructureJson { get; }

	string EnergyWeekdayScheduleJson { get; }

	string EnergyWeekendScheduleJson { get; }

	string Label { get; }

	string Revisions { get; }

	TariffSource? Source { get; }

	long StartDate { get; }

	string TariffJson { get; }

	string TariffName { get; }

	string Uri { get; }

	string UriSource { get; }

	string UriSourceFile { get; }

	string UserCreatorId { get; }

	string UtilityName { get; }
}

[JsonStringEnum]
public enum TariffSource
{
	OpenEI,
	Torrinix
}
