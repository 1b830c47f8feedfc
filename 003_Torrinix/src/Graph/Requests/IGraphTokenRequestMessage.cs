namespace Torrinix.Graph.Requests;

/// <summary>
/// A request for a resource token of the graph store.
/// </summary>
public interface IGraphTokenRequestMessage<T> : IRequestMessage<T>
    where T : IGraphSerializable
{
}
