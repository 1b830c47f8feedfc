/*
 * Request wrapping a single tariff.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs.Requests;

public interface ITariffRequest : IGraphSerializable
{
	ITariff Tariff { get; }
}
