using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a CSIP aggregator to a device.
/// </summary>
[AddTypeDiscriminator]
public interface ICSIPAggregator : IEdgeIn
{
}
