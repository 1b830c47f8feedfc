/*
 * Kinds of control notification event. Each member has an explicit integer value, so reordering or
 * inserting members does not change the number stored for an existing one.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Providers.PushNotification.Control;

/// <summary>
/// Represents the type of a control notification event.
/// </summary>
[JsonStringEnum]
public enum ControlNotificationEventType
{
    EvDcEventReminder = 0,
    EvDcNotConnectedNotificationInSixHours = 1,
    EvDcNotConnectedNotificationInOneHour = 2,
    EvDcNotConnectedNotificationInFiveMinutes = 3,
    EvDcConnectedNotificationInThirtyMinutes = 4,
    EvDcConnectedLowChargeNotificationInThirtyMinutes = 5,
    EvDcGetConnectedNotificationInSixHours = 6,
    EvDcConnectedAlarmNotificationInFiveMinutes = 7
}
