using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// An edge to a HES application installation.
/// </summary>
[AddTypeDiscriminator]
public interface IHesApplicationInstallation : IEdgeOut
{
}
