using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a collection of permission scopes associated with an application or service.
/// </summary>
/// <remarks>Implementations of this interface provide read-only access to the set of scopes, which define the
/// granular permissions granted to an application or service. This interface is typically used to inspect or enforce
/// permission boundaries in extensibility or integration scenarios.</remarks>
public interface IHesApplicationPermissions : IGraphSerializable
{
    /// <summary>
    /// Gets the collection of scopes associated with this instance.
    /// </summary>
    IReadOnlyList<string> Scopes { get; }
}
