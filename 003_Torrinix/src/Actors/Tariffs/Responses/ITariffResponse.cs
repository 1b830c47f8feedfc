/*
 * Response wrapping a single tariff.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs.Responses;

public interface ITariffResponse : IGraphSerializable
{
	ITariff Tariff { get; }
}
