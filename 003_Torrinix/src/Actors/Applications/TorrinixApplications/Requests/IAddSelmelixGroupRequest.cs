using System.Xml.Serialization;
using Torrinix.Actors.Groups;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to add a SELMELIX group.
/// </summary>
public interface IAddSelmelixGroupRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the SELMELIX group.
    /// </summary>
    ISelmelixGroup SelmelixGroup { get; }
}
