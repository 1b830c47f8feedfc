using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request to reset the configuration or state of an HES application installation to its default
/// settings.
/// </summary>
/// <remarks>This request type is typically used when an application installation needs to be restored to a known
/// good state. Implementations of this interface must provide the unique identifier of the installation to reset.
/// Executing this request may remove custom configurations or user modifications associated with the targeted
/// installation.</remarks>
public interface IHesApplicationInstallationResetRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier associated with this instance.
    /// </summary>
    Guid Id { get; }
}
