using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;

namespace Torrinix.Providers.PushNotification.Control;

/// <summary>
/// Represents an interface for a control notification event.
/// </summary>
public interface IControlNotificationEvent : IGraphSerializable
{
    /// <summary>
    /// Gets the notification type.
    /// </summary>
    ControlNotificationEventType NotificationType { get; }

    /// <summary>
    /// Gets the time until the event occurs in seconds.
    /// </summary>
    double? TimeUntilEventInSeconds { get; }

    /// <summary>
    /// Gets the type of restriction that will be imposed.
    /// </summary>
    RestrictionType? RestrictionType { get; }
}
