/*
 * Request carrying a tariff to be added.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs.Requests;

public interface IAddTariffRequest : IGraphSerializable
{
	ITariff Tariff { get; }
}
