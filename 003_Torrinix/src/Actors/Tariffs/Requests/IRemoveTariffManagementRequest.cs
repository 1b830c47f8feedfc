using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// Request to remove a tariff management actor by id.
/// </summary>
public interface IRemoveTariffManagementRequest : IGraphSerializable
{
	Guid Id { get; }
}
