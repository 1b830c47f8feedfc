using Torrinix.Graph;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represent a request to update user push notification configuration settings
/// </summary>
public interface IUserPushNotificationConfigRequest : IGraphSerializable
{
    /// <summary>
    /// Gets a list of <see cref="Users.EventCategory"/> that the user enabled for notification.
    /// </summary>
    IReadOnlyList<Users.EventCategory> PushNotificationConfigs { get; }
}
