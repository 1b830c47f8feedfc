using Torrinix.Graph;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represents  The Notification Hub registrations for a DeviceInstallation
/// </summary>
public interface IPushNotificationDeviceInstallation : IGraphSerializable
{
    /// <summary>
    /// Gets the unique id that corresponds to the unique device on which the app is installed.
    /// </summary>
    string InstallationId { get; }

    /// <summary>
    /// Get the push notification platform
    /// </summary>
    PushNotificationPlatform Platform { get; }

    /// <summary>
    /// Gets the actual push notification token value retrieved from the underlying native PNS SDKs.
    /// </summary>
    string PushChannel { get; }

    /// <summary>
    /// Gets the app is installed for a specific user, we want to also register the UserId as a tag.
    /// </summary>
    string UserId { get; }
}
