using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represent a request to register a user push notification installation
/// </summary>
public interface IUserPushNotificationRegistrationRequest : IGraphSerializable
{
    /// <summary>
    /// Gets The Notification Hub registrations for a DeviceInstallation.
    /// </summary>
    [JsonPropertyName("installation")]
    IPushNotificationDeviceInstallation Installation{ get; }
}
