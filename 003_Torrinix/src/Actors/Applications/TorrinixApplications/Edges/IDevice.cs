using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

/// <summary>
/// An edge from a Torrinix application to a device.
/// </summary>
[AddTypeDiscriminator]
public interface IDevice : IEdgeOut
{
}
