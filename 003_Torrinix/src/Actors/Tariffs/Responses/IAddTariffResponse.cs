/*
 * Response to adding a tariff, returning a tariff.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs.Responses;

public interface IAddTariffResponse : IGraphSerializable
{
	ITariff Tariff { get; }
}
