using Torrinix.CodeGeneration;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// Represents push notification actions.
/// </summary>
[JsonStringEnum]
public enum PushNotificationActions
{
    /// <summary>
    /// Driven by redirection to notification center.
    /// </summary>
    NotificationCenter = 0,

    /// <summary>
    /// Drive by redirection to Home Screen.
    /// </summary>
    Home = 1,

    /// <summary>
    /// Driven by redirection to Charge Ev Dc.
    /// </summary>
    EvDcCharging = 2,

    /// <summary>
    /// Driven by redirection to Hes application.
    /// </summary>
    HesApplication = 3,

    /// <summary>
    /// No redirection.
    /// </summary>
    None = 4,

    /// <summary>
    /// Driven by redirection to the end of a parking session.
    /// </summary>
    CompleteParking = 5,

    /// <summary>
    /// Driven by redirection to the end of a vehicle-to-grid parking session.
    /// </summary>
    CompleteV2GParking = 6,
}
