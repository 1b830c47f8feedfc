using Torrinix.CodeGeneration;

namespace Torrinix.Principals.Users;

/// <summary>
/// Unlike the other enums in this file it has no JsonStringEnum attribute, so renaming or
/// reordering members changes the values that are exchanged.
/// </summary>
public enum UnitOfMeasurement { Imperial, Metric }
/// <summary>
/// Categories for notification messages sent to mobile app users.
/// </summary>
[JsonStringEnum]
public enum EventCategory
{
    /// <summary>
    /// Category for alarm-related messages.
    /// </summary>
    Alarms,
    /// <summary>
    /// Category for messages related to 3rd-party customer enabled applications
    /// </summary>
    Applications,
    /// <summary>
    /// Category for battery-related messages.
    /// </summary>
    Battery,
    /// <summary>
    /// Category for blackout-related messages.
    /// </summary>
    Blackout,
    /// <summary>
    /// Category for electric vehicle-related messages.
    /// </summary>
    ElectricVehicle,
    /// <summary>
    /// Category for optimization-related messages.
    /// </summary>
    Optimization,
    /// <summary>
    /// Category for solar-related messages.
    /// </summary>
    Solar,
    /// <summary>
    /// Category for system updates messages.
    /// </summary>
    Updates
};

/// <summary>
/// Platforms that can receive push notifications.
/// </summary>
public enum PushNotificationPlatform
{
    /// <summary>
    /// Represents the Apple Push Notification Service (APNs).
    /// </summary>
    Apns,

    /// <summary>
    /// Represents the Firebase Cloud Messaging (FCM) legacy API.
    /// </summary>
    Fcm,

    /// <summary>
    /// Represents the FCM v1 API.
    /// </summary>
    FcmV1
}
