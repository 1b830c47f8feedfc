using Torrinix.CodeGeneration;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// Represents the type of a push notification data parameter.
/// </summary>
[JsonStringEnum]
public enum PushNotificationDataParamType
{
    /// <summary>
    /// Driven by redirection to new tab.
    /// </summary>
    RedirectTo = 0,

    /// <summary>
    /// Driven by accept action by the user.
    /// </summary>
    AcceptButton = 1,

    /// <summary>
    /// Driven by reject action by the user.
    /// </summary>
    RejectButton = 2,

    /// <summary>
    /// App Id
    /// </summary>
    HesAppId = 3,

    /// <summary>
    /// Hes Installation Id
    /// </summary>
    HesAppInstallationId = 4,

    /// <summary>
    /// Control Event Id
    /// </summary>
    ControlEventId = 5
}
