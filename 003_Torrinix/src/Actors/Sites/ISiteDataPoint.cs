/*
 * One time-series sample for a site. It merges a data point with weather and solar observations
 * and adds nullable energy flows for generator, grid, PV and wind, with cost or revenue values
 * beside them.
 */
using Torrinix.Actors.Sites.Weather;
using Torrinix.Common.TimeSeries;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites;

public interface ISiteDataPoint : IDataPoint, IWeatherObservation, ISolarObservation
{
	int? GenSetToBattery { get; }

	decimal? GenSetToBatteryCost { get; }

	int? GenSetToLoad { get; }

	decimal? GenSetToLoadCost { get; }

	int? GenSetUsage { get; }

	decimal? GenSetUsageCost { get; }

	int? GridExport { get; }

	decimal? GridExportRevenues { get; }

	OnOffStatus? GridOnOffStatus { get; }

	int? GridToBattery { get; }

	decimal? GridToBatteryCost { get; }

	int? GridToLoad { get; }

	decimal? GridToLoadCost { get; }

	int? GridTotal { get; }

	decimal? GridTotalCost { get; }

	/// <summary>
	/// The new modifier hides the Id inherited from IDataPoint, and PartitionKey and UnixDateTime
	/// below do the same. An implementation may answer these separately through the base
	/// interfaces, so each implementation decides whether the two views agree.
	/// </summary>
	new string Id { get; }

	int? Load { get; }

	new string PartitionKey { get; }

	int? PvAvailableEnergy { get; }

	int? PvExcessGeneration { get; }

	int? PvGeneration { get; }

	int? PvToBattery { get; }

	int? PvToLoad { get; }

	new ulong UnixDateTime { get; }

	int? WindAvailableEnergy { get; }

	int? WindExcessGeneration { get; }

	int? WindGeneration { get; }

	int? WindToBattery { get; }

	int? WindToLoad { get; }
}
