using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// An outgoing edge from a device to one of its certificates.
/// </summary>
[AddTypeDiscriminator]
public interface ICertificate : IEdgeOut
{
}
