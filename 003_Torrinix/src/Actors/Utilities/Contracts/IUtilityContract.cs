using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// A utility contract vertex; a plain vertex, not a virtual actor.
/// </summary>
public interface IUtilityContract : IVertex, IUtilityContractDefinition
{
}
