/*
 * Turns device notifications into push notification contents for a user, and returns null whenever
 * nothing should be sent. EV charging transaction events are checked against fixed rules on event
 * type, trigger reason, charging state and stop reason. Each rule gives a resource string and an
 * action. Notify events are instead filtered against the events catalog from the injected
 * provider. Only uncleared events whose value is a catalog code with a push action are looked up
 * and localized, and they are kept when their category is among the user's enabled categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Common.Resources;
using Torrinix.Common.Services.Catalog;

namespace Torrinix.Common.Services.PushNotification;

public class PushNotificationCatalogProvider : Providers.PushNotification.IPushNotificationCatalogProvider
{
    private readonly IEventsCatalogProvider eventCatalogProvider;

    public PushNotificationCatalogProvider(IEventsCatalogProvider eventCatalogProvider)
    {
        this.eventCatalogProvider = eventCatalogProvider;
    }

    /// <summary>
    /// Returns at most one notification. The three rules below test different event type and
    /// trigger combinations, and an event that matches none of them yields null.
    /// </summary>
    public async Task<Providers.PushNotification.IPushNotification?> GetEvChargingPushNotificationContentAsync(SelmelixTransactionEventNotificationMessage message, IReadOnlyList<Principals.Users.EventCategory> pushNotificationConfigs, CancellationToken cancellationToken = default)
    {
        // An empty config list, or one without ElectricVehicle, returns null before the message is
        // read, so a null message goes unchecked in that case.
        if (!pushNotificationConfigs.Any(x => x == Principals.Users.EventCategory.ElectricVehicle))
        {
            return null;
        }

        var nofiyEventRequest = message?.Request;

        Guard.Throw.ArgumentNullException(nofiyEventRequest is null, nameof(message));

        var eventType = nofiyEventRequest!.EventType;
        var triggerReason = nofiyEventRequest.TriggerReason;
        var chargingState = nofiyEventRequest.TransactionData.ChargingState;
        var stoppedreason = nofiyEventRequest.TransactionData.StoppedReason;

        var transactionType = TransactionHelper.ConvertEvseToTransactionType(nofiyEventRequest.Evse);
        // The first two rules use this as their action: a V2G bidirectional transaction gets
        // CompleteV2GParking and every other type gets None.
        var updatedCreatedParkingMode = GetEvChargingPushAction(transactionType);

        if (eventType == TransactionEvent.Updated &&
            triggerReason == TriggerReason.RemoteStart &&
            chargingState == EvChargingState.Idle)
        {
            //During Peak / Weekend Peak
            return await Task.FromResult(new Providers.PushNotification.PushNotification(Strings.EvChargeStoppedDueToPeakHoursNotification, updatedCreatedParkingMode.ToString(), Principals.Users.EventCategory.ElectricVehicle)).ConfigureAwait(false);
        }

        if (eventType == TransactionEvent.Ended &&
            (stoppedreason == StoppedReason.EVDisconnected ||
                stoppedreason == StoppedReason.Reboot))
        {
            // Someone has uplug the ev or the device has rebooted  
            return await Task.FromResult(new Providers.PushNotification.PushNotification(Strings.EvChargeStoppedDueToDeviceErrorNotification, updatedCreatedParkingMode.ToString(), Principals.Users.EventCategory.ElectricVehicle)).ConfigureAwait(false);
        }

        // Unlike the rules above, this one always uses CompleteParking as the action, whatever the
        // transaction type.
        if (eventType == TransactionEvent.Updated && message!.Request!.TriggerReason == TriggerReason.ChargingStateChanged &&
            chargingState == EvChargingState.Charging)
        {
            return await Task.FromResult(new Providers.PushNotification.PushNotification(Strings.EvAcDcLimitReachedNotification, Providers.PushNotification.PushNotificationActions.CompleteParking.ToString(), Principals.Users.EventCategory.ElectricVehicle)).ConfigureAwait(false);
        }

        return null;
    }

    /// <summary>
    /// Three lookups end the method with null when they come back empty: the push-capable catalog
    /// codes, the matching uncleared events, and the event info for those codes. The result is also
    /// null, never an empty list, when no event passes the per-item filters.
    /// </summary>
    public async Task<IReadOnlyList<Providers.PushNotification.IPushNotification>?> GetPushNotificationsContentFromNotifyEventAsync(NotifyEventNotificationMessage message, IReadOnlyList<Principals.Users.EventCategory> pushNotificationConfigs, string locale = Constants.DefaultLocale, CancellationToken cancellationToken = default)
    {
        var eventCatalog = await eventCatalogProvider.GetEventsCatalogAsync().ConfigureAwait(false);
        // A null catalog gives an empty code list, which the check below turns into a null result.
        var eventCodes = eventCatalog?.Events.Where(x => x.Actions is not null && x.Actions.Any(y => y.Type == EventActionType.Push)).Select(x => x.Code).ToList() ?? Enumerable.Empty<string>().ToList();

        if (!eventCodes.Any())
        {
            Telemetry.Telemetry.TrackTrace($"{nameof(PushNotificationCatalogProvider)} - {message.ActorId}: {nameof(eventCodes)} is empty.");
            return null;
        }

        var notifyEevents = message.Request.Events.Where(x => x.Cleared == false && eventCodes.Contains(x.ActualValue));
        // Uncleared events sharing the same ActualValue are grouped, keeping the first component name.
        var notifyEventCodes = notifyEevents.GroupBy(x => x.ActualValue).ToDictionary(g => g.Key, g => g.First().Component?.Name ?? string.Empty);

        if (notifyEventCodes is null || !notifyEventCodes.Any())
        {
            Telemetry.Telemetry.TrackTrace($"{nameof(PushNotificationCatalogProvider)} - {message.ActorId}: {nameof(notifyEventCodes)} is empty.");
            return null;
        }

        List<Providers.PushNotification.IPushNotification>? pushNotifications = new List<Providers.PushNotification.IPushNotification>();

        // The query uses the grouped ActualValue keys, so duplicate events collapse to one code.
        var events = await eventCatalogProvider.GetEventsInfoByCodesAsync(notifyEventCodes.Keys.ToList()).ConfigureAwait(false);

        if (events is null || !events.Values.Any())
        {
            Telemetry.Telemetry.TrackTrace($"{nameof(PushNotificationCatalogProvider)} - {message.ActorId}: Unable to find events info for events: {JsonSerializer.Serialize(notifyEventCodes.Keys.ToList())}.");
            return null;
        }

        foreach (var item in events.Values)
        {
            // Codes must parse as integers above zero; "0", "-3" or "A12" are skipped without a
            // trace.
            var codeIsNumberic = int.TryParse(item?.Code, out var eventCode);

            if (codeIsNumberic && eventCode > 0)
            {
                var eventAction = item?.Actions?.FirstOrDefault(x => x.Type == EventActionType.Push);
                // The comparison is exact and case-sensitive, so only "fr-CA" selects French;
                // "fr-FR" or "fr-ca" fall back to the English description.
                var notificationMessage = locale == "fr-CA" ? item?.Description?.CultureFrench : item?.Description?.CultureEnglish;
                notificationMessage ??= string.Empty;

                // A notification needs a non-blank localized text, a push action, and that
                // action's category enabled in the user's configs.
                if (!string.IsNullOrWhiteSpace(notificationMessage) && eventAction is not null && pushNotificationConfigs.Any(x => x == eventAction.Category))
                {
                    // The return value is ignored: an unrecognized action value leaves the enum at
                    // its default, and the notification is still added with that action.
                    Enum.TryParse(eventAction.Value, true, out Providers.PushNotification.PushNotificationActions pushNotificationActions);
                    pushNotifications!.Add(new Providers.PushNotification.PushNotification(notificationMessage, pushNotificationActions.ToString(), eventAction.Category));
                }
            }
        }

        if (pushNotifications?.Any() == true)
        {
            return pushNotifications;
        }

        return null;
    }

    private Providers.PushNotification.PushNotificationActions GetEvChargingPushAction(TransactionType transactionType) => transactionType == TransactionType.V2GBidirectional ? Providers.PushNotification.PushNotificationActions.CompleteV2GParking : Providers.PushNotification.PushNotificationActions.None;
}
