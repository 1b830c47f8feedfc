/*
 * Request to attach a utility contract by id, together with its billing day.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Sites.Requests;

public interface IAddUtilityContractRequest : IGraphSerializable
{
	Guid ContractId { get; }

	int BillingDayOfMonth { get; }
}
