using Torrinix.Graph.Vertices;

namespace Torrinix.Actors;

/// <summary>
/// A software agent that can be used in the system: a stored, owned vertex with the fields of its
/// definition (Name, Description, HashTags, IsRemoved, RemovedDate).
/// </summary>
public interface IVirtualActor : IVertex, IOwnedVertex, IVirtualActorDefinition
{
}
