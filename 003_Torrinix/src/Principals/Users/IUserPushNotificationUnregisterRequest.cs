using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represent a request to unregister a user push notification installation
/// </summary>
public interface IUserPushNotificationUnregisterRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the unique id that corresponds to the unique device on which the
    /// app is installed we're using the user id.
    /// </summary>
    [JsonPropertyName("installationId")]
    string InstallationId { get; }
}
