/*
 * Outgoing graph edge to a device resource, with a required start date and an optional end date.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Groups.Edges;

[AddTypeDiscriminator]
public interface IDevice : IResource, IEdgeOut
{
    DateTimeOffset EffectiveStartDate {get;}
    DateTimeOffset? EffectiveEndDate {get;}

}
