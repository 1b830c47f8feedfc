/*
 * Query for tariffs by tariff name and utility name.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs.Requests;

public interface IGetTariffsRequest : IGraphSerializable
{
	string TariffName { get; }

	string UtilityName { get; }
}
