using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Providers;

/// <summary>
/// Represents a provider that stores and retrieves the status of device controls.
/// </summary>
public interface IControlStatusProvider
{
    /// <summary>
    /// Adds a control status entry for the specified device.
    /// </summary>
    Task<bool> AddControlStatusAsync<T>(Guid deviceId, T controlStatus, ControlRequestType requestMessageType, Guid? installationId = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Cleans the stored control data for the specified device.
    /// </summary>
    Task<bool> CleanControlDataAsync(Guid deviceId, Guid? installationId = null, string? controlId = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the latest control built from the stored status of the specified device.
    /// </summary>
    Task<IControl> GetLatestControlFromStatusAsync(Guid deviceId, string controlId, Guid? installationId = null, CancellationToken cancellationToken = default);
}
