using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents the definition of a specific version of an HES application, including its metadata, dependencies, supported
/// devices, and availability information.
/// </summary>
/// <remarks>This interface is used to describe application versions within the Home Energy System (HES) ecosystem.
/// It provides properties for identifying the application, specifying hardware and firmware dependencies, indicating
/// supported device models, and detailing release and pricing information. Implementations of this interface are typically
/// used when managing application publication workflows or querying available application versions in HES-compatible
/// energy management systems.</remarks>
public interface IHesApplicationVersionDefinition : IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier associated with this instance.
    /// </summary>
    [JsonPropertyName("appId")]
    Guid ApplicationId { get; }

    /// <summary>
    /// Gets the name of the application associated with this instance.
    /// </summary>
    [JsonPropertyName("appName")]
    string ApplicationName { get; }

    /// <summary>
    /// Gets the collection of device models supported by the system.
    /// </summary>
    IReadOnlyList<DeviceModel> DeviceModels { get; }
    
    /// <summary>
    /// Gets the URL of the executable file associated with the application.
    /// </summary>
    [JsonPropertyName("exeLink")]
    string ExeLink { get; }

    /// <summary>
    /// Gets the collection of firmware dependency identifiers required by the current component.
    /// </summary>
    [JsonPropertyName("firmwareDep")]
    IReadOnlyList<string> FirmwareDependencies { get; }

    /// <summary>
    /// Gets the hardware dependencies associated with the current resource or operation.
    /// </summary>
    [JsonPropertyName("hardwareDep")]
    IReadOnlyList<string> HardwareDependencies { get; }

    /// <summary>
    /// Gets a value indicating whether the current version is the latest available version.
    /// </summary>
    [JsonPropertyName("latest")]
    bool? IsLatest { get; }

    /// <summary>
    /// Gets the price information associated with the current instance.
    /// </summary>
    /// <remarks>The returned price may be null if pricing information is not available for the instance.
    /// Consumers should check for null before accessing price details.</remarks>
    IPrice? Price { get; }

    /// <summary>
    /// Gets the date and time when the version was released.
    /// </summary>
    [JsonPropertyName("release")]
    DateTimeOffset? ReleaseDate { get; }

    /// <summary>
    /// Gets the release notes associated with the current version.
    /// </summary>
    string? ReleaseNotes { get; }

    /// <summary>
    /// Gets the hardware requirements associated with the current instance, or null if no requirements are specified.
    /// </summary>
    string? Requirements { get; }

    /// <summary>
    /// Gets the trial information associated with the current context, if available.
    /// </summary>
    [JsonPropertyName("trial")]
    ITrial? Trial { get; }

    /// <summary>
    /// Gets the version associated with the current instance.
    /// </summary>
    /// <remarks>The version property provides access to versioning information in semantic versioning format
    /// (for example, "1.2.3"). Consumers can use this property to check for specific versions or to determine feature
    /// availability based on version comparison.</remarks>
    [JsonPropertyName("version")]
    string VersionNumber { get; }

    /// <summary>
    /// Gets the current status of the version.
    /// </summary>
    /// <remarks>Use this property to retrieve the status of the object's workflow or lifecycle. The value
    /// indicates whether the version is ready to start the workflow, has completed it, or remains in error.</remarks>
    [JsonPropertyName("status")]
    HesApplicationVersionStatus? VersionStatus { get; }
}
