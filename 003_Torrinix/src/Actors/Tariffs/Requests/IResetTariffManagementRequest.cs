/*
 * Request to reset tariff management, giving a reason.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs.Requests;

public interface IResetTariffManagementRequest : IGraphSerializable
{
	string Reason { get; }
}
