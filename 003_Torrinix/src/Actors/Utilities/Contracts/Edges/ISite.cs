/*
 * Incoming graph edge from a site, with an effective period. A null end date leaves the link
 * open-ended.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using System;

namespace Torrinix.Actors.Utilities.Contracts.Edges;

[AddTypeDiscriminator]
public interface ISite : IEdgeIn
{
	DateTimeOffset EffectiveStartDate { get; }

	DateTimeOffset? EffectiveEndDate { get; }
}
