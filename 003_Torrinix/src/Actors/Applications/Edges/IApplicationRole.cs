using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.Edges;

/// <summary>
/// Represents a claim edge connecting an application to a role,
/// authorizing it as a valid user if or when headers contain matching directory roles.
/// </summary>
public interface IApplicationRole : IEdgeOut
{
    /// <summary>
    /// Gets the application role assignment identifier.
    /// </summary>
    [JsonPropertyName("appRoleId")]
    string AppRoleAssignmentId { get; }
}
