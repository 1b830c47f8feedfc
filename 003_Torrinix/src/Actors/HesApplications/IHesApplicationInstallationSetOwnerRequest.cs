using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request to set the owner of an HES application installation.
/// </summary>
/// <remarks>This request is used to transfer ownership of an HES application installation to a different principal
/// or account. Implementations should ensure that the specified owner ID corresponds to a valid and existing
/// entity.</remarks>
public interface IHesApplicationInstallationSetOwnerRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier of the application installation's new owner.
    /// </summary>
    Guid OwnerId { get; }
}
