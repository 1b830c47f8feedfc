using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents the installation definition for a Home Energy System (HES) application, including metadata, execution
/// status, device association, and configuration details.
/// </summary>
/// <remarks>This interface extends IVirtualActorDefinition, IConfigurableApplication, and IGraphSerializable to
/// provide a comprehensive model for HES application installations. It includes properties for activation,
/// deactivation, execution status, device linkage, and configuration management, supporting serialization and dynamic
/// configuration use cases. Implementations of this interface are typically used to populate application installation
/// records and to integrate with serialization frameworks that require type discrimination.</remarks>
public interface IHesApplicationInstallationDefinition : IVirtualActorDefinition, IConfigurableApplication
{
    /// <summary>
    /// Gets the date and time when the version is activated, using the specified time zone and including support for
    /// Daylight Saving Time (DST) when applicable.
    /// </summary>
    /// <remarks>The activation date is expressed in ISO 8601 format. This value is typically used to determine
    /// when a version of interest becomes available for use.</remarks>
    [JsonPropertyName("activation")]
    DateTimeOffset? ActivationDate { get; }

    /// <summary>
    /// Gets the statuses of the controls currently active for the installation.
    /// </summary>
    [JsonPropertyName("activeControlStatus")]
    IReadOnlyList<ISelmelixControlStatus> ActiveControlStatus { get; }

    /// <summary>
    /// Gets the unique identifier of the application.
    /// </summary>
    [JsonPropertyName("appId")]
    Guid ApplicationId { get; }

    /// <summary>
    /// Gets the name of the application.
    /// </summary>
    [JsonPropertyName("appName")]
    string ApplicationName { get; }

    /// <summary>
    /// Gets the unique identifier of the device.
    /// </summary>
    [JsonPropertyName("deviceId")]
    Guid DeviceId { get; }

    /// <summary>
    /// Gets the current execution status of the application or service.
    /// </summary>
    ApplicationExecutionStatus? ExecutionStatus { get; }

    /// <summary>
    /// Gets the date and time when the version was installed.
    /// </summary>
    [JsonPropertyName("installDate")]
    DateTimeOffset InstallDate { get; }

    /// <summary>
    /// Gets the price information associated with the current instance.
    /// </summary>
    /// <remarks>The returned price may be null if pricing information is not available for the instance.
    /// Consumers should check for null before accessing price details.</remarks>
    IPrice Price { get; }

    /// <summary>
    /// Gets the current status of the version.
    /// </summary>
    /// <remarks>Use this property to retrieve the status of the object's workflow or lifecycle. The value
    /// indicates whether the version is ready to start the workflow, has completed it, or remains in error.</remarks>
    ApplicationStatus? Status { get; }

    /// <summary>
    /// Gets the reason for suspension, if applicable.
    /// </summary>
    SuspendedReason? SuspendedReason { get; }

    /// <summary>
    /// Gets the date and time when the version was uninstalled.
    /// </summary>
    [JsonPropertyName("uninstallDate")]
    DateTimeOffset? UninstallDate { get; }

    /// <summary>
    /// Gets the version associated with the current instance.
    /// </summary>
    /// <remarks>The version property provides access to versioning information in semantic versioning format
    /// (for example, "1.2.3"). Consumers can use this property to check for specific versions or to determine feature
    /// availability based on version comparison.</remarks>
    [JsonPropertyName("version")]
    string Version { get; }

    /// <summary>
    /// Gets the unique identifier of the application version.
    /// </summary>
    [JsonPropertyName("versionId")]
    Guid VersionId { get; }
}
