/*
 * Outgoing graph edge to a device. It is valid from a start date, and a null end date leaves it
 * open-ended.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using System;

namespace Torrinix.Actors.Sites.Edges;

[AddTypeDiscriminator]
public interface IDevice : IEdgeOut
{
	DateTimeOffset EffectiveStartDate { get; }

	DateTimeOffset? EffectiveEndDate { get; }
}
