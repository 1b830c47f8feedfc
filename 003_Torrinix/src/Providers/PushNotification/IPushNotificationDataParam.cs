using Torrinix.Graph;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// Represents an interface for a push notification data parameter.
/// </summary>
public interface IPushNotificationDataParam : IGraphSerializable
{
    /// <summary>
    /// Specifies the intended redirect application.
    /// Open new window, Replace in current window, Charge Accept, Charge Reject
    /// </summary>
    string Action { get; }

    /// <summary>
    /// Represents a type of action which triggered backend actions.
    /// </summary>
    PushNotificationDataParamType ActionType { get; }
}
