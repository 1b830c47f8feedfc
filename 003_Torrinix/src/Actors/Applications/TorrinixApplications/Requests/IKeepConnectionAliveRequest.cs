using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to keep a connection alive.
/// </summary>
public interface IKeepConnectionAliveRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the name value.
    /// </summary>
    /// <value>
    /// The name value.
    /// </value>
    string Name { get; }
}
