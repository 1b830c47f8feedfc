using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An incoming edge from a support company to a device.
/// </summary>
[AddTypeDiscriminator]
public interface ISupportCompany : IEdgeIn
{
}
