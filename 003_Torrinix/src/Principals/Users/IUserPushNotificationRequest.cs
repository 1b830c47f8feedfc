using Torrinix.Graph;
using Torrinix.Providers.PushNotification;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represent a request to push notification
/// </summary>
public interface IUserPushNotificationRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the collection of payload data parameters for a user push notification request.
    /// </summary>
    IReadOnlyList<IPushNotificationDataParam> DataParams { get; }

    /// <summary>
    /// Gets the content of the push notification
    /// </summary>
    IPushNotification PushNotification { get; }
}
