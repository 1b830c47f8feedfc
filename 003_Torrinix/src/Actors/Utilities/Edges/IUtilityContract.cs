/*
 * Outgoing graph edge to a utility contract, with an effective period. A null end date leaves the
 * link open-ended.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using System;

namespace Torrinix.Actors.Utilities.Edges;

[AddTypeDiscriminator]
public interface IUtilityContract : IEdgeOut
{
	DateTimeOffset EffectiveStartDate { get; }

	DateTimeOffset? EffectiveEndDate { get; }
}
