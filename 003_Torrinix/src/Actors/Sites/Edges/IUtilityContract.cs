/*
 * Outgoing graph edge to a utility contract. It holds the billing day of the month and an
 * effective period, and a null end date keeps that period open.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using System;

namespace Torrinix.Actors.Sites.Edges;

[AddTypeDiscriminator]
public interface IUtilityContract : IEdgeOut
{
	int BillingDayOfMonth { get; }

	DateTimeOffset EffectiveStartDate { get; }

	DateTimeOffset? EffectiveEndDate { get; }
}
