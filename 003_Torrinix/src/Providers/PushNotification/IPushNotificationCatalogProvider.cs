using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Principals.Users;
using Torrinix.Providers.Models;
using Torrinix.Providers.PushNotification.Control;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// Represents an interface for a provider that handles push notifications.
/// </summary>
public interface IPushNotificationCatalogProvider
{
    /// <summary>
    /// Retrieves a collection of push notifications content based on the notification notify event message received. 
    /// </summary>
    /// <param name="message">The notify event notification message.</param>
    /// <param name="pushNotificationConfigs">The list of user subscribed push notification categories.</param>
    /// <param name="locale">The locale for the push notification content.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A collection of push notifications.</returns>
    Task<IReadOnlyList<IPushNotification>> GetPushNotificationsContentFromNotifyEventAsync(
        NotifyEventNotificationMessage message,
        IReadOnlyList<EventCategory> pushNotificationConfigs,
        string locale = Constants.DefaultLocale,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Builds the content for a charging transaction event; null when nothing should be sent, for
    /// example when the category is not among the user's subscribed categories.
    /// </summary>
    Task<IPushNotification?> GetEvChargingPushNotificationContentAsync(SelmelixTransactionEventNotificationMessage message, IReadOnlyList<EventCategory> pushNotificationConfigs, CancellationToken cancellationToken = default);
}
