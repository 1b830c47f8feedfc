using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Defines the configuration and metadata required to register and manage an HES application within the Home Energy
/// System framework.
/// </summary>
/// <remarks>Implementations of this interface specify essential information about an HES application, such as its
/// identity, supported features, execution environment, and localization details. This interface is typically used when
/// publishing new HES applications or updating existing ones in the system. It extends IVirtualActorDefinition to
/// integrate with the broader actor-based application model.</remarks>
public interface IHesApplicationDefinition : IVirtualActorDefinition
{
    /// <summary>
    /// Gets the compensation information offered by the application, or null if none is defined.
    /// </summary>
    IHesAppCompensation? AppCompensation { get; }

    /// <summary>
    /// Gets the application configuration type associated with the application, or null if no specific configuration
    /// is defined.
    /// </summary>
    HesApplicationType? AppType { get; }

    /// <summary>
    /// Gets the functional purpose of the application, or null if the category is not specified.
    /// </summary>
    Categories? Category { get; }

    /// <summary>
    /// Gets the unique identifier for the application developer, or null if not specified.
    /// </summary>
    Guid? DeveloperId { get; }

    /// <summary>
    /// Gets the execution contexts supported by the current application or operation, or <see langword="null"/> if the
    /// value has not been set.
    /// </summary>
    [JsonPropertyName("context")]
    HesApplicationExecutionContexts? ExecutionContext { get; }

    /// <summary>
    /// Gets the collection of image keys or identifiers associated with this item.
    /// </summary>
    IReadOnlyList<string> Images { get; }

    /// <summary>
    /// Gets the collection of permissions associated with the current user or entity.
    /// </summary>
    IHesApplicationPermissions? Permissions { get; }

    /// <summary>
    /// Gets the localized text information for the current entity, such as phrases and messages, based on the current
    /// culture.
    /// </summary>
    [JsonPropertyName("localizedDesc")]
    ICultureInformation? LocalizedDescription { get; }

    /// <summary>
    /// Gets the URI to which the user will be redirected after the application workflow is complete.
    /// </summary>
    string RedirectUri { get; }

    /// <summary>
    /// Gets the URI of the application's thumbnail image, or null if no thumbnail is available.
    /// </summary>
    [JsonPropertyName("timg")]
    string? ThumbnailImage { get; }
}
