using Torrinix.Graph;
using Torrinix.Principals.Users;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// Represents an interface for a push notification.
/// </summary>
public interface IPushNotification : IGraphSerializable
{
    /// <summary>
    /// Gets the body of the push notification message.
    /// </summary>
    string Body { get; }

    /// <summary>
    /// Gets the click action associated with the push notification.
    /// </summary>
    string? ClickAction { get; }

    /// <summary>
    /// Gets the event category associated with the push notification.
    /// </summary>
    EventCategory PushEventCategory { get; }

    /// <summary>
    /// Gets the title of the push notification message.
    /// </summary>
    string Title { get; }
}
