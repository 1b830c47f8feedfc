/*
 * Manages live notification subscriptions for devices and support companies within one scope, and
 * turns incoming notifications into store updates and events. The Subscribe and AddTo methods
 * authenticate, open a subscription through the client with the shared NotificationObserver, and
 * keep the returned handle in subscriptionOfDevice or subscriptionOfSupport. Firmware and support
 * records in the other two maps carry per-id state for later notifications. The observer switches
 * on message type and calls back into the Notify methods, which check subscription, clear cached
 * data, update DeviceStatusStore or MeterValueStore, or raise events. A firmware record keeps its
 * device subscription open until DisposeFirmwareUpdateAsync removes it.
 */
using Torrinix.AdminPortal.Models.Notification;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Client;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using Microsoft.Extensions.DependencyInjection;

namespace Torrinix.AdminPortal.Services.Subscription;

internal sealed class SubscriptionService : SelmelixService, ISubscriptionService, IScopedService, IAsyncDisposable
{
    private readonly IDeviceStatusStore deviceStatusStore;
    private readonly IMeterValueStore meterValueStore;
    private readonly NotificationObserver notificationObserver;
    private readonly IDataStoreService dataStoreService;

    /// <summary>
    /// Firmware update records per device id; while a record exists, DisposeCurrentDeviceAsync
    /// leaves that device's subscription open.
    /// </summary>
    private readonly Dictionary<Guid, SubscriptionInfoFirmware> firmwareSubscriptions = new();
    /// <summary>
    /// Open device subscription handles; membership here is what IsSubscribed tests, and it gates
    /// status and transaction notifications.
    /// </summary>
    private readonly Dictionary<Guid, IAsyncDisposable> subscriptionOfDevice = new();
    private readonly Dictionary<Guid, IAsyncDisposable> subscriptionOfSupport = new();
    /// <summary>
    /// Support records per company id, which NotifySupportUpdated fills with the latest update
    /// before raising its event.
    /// </summary>
    private readonly Dictionary<Guid, SubscriptionInfoSupport> supportSubscriptions = new();

    public SubscriptionService(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        deviceStatusStore = serviceProvider.GetRequiredService<IDeviceStatusStore>();
        meterValueStore = serviceProvider.GetRequiredService<IMeterValueStore>();
        // A single observer instance receives the notifications of every subscription opened here
        // and routes them back to this service.
        notificationObserver = new NotificationObserver(this);
        dataStoreService = serviceProvider.GetRequiredService<IDataStoreService>();
    }

    public async Task AddToFirmwareSupscriptionsAsync(Guid id, IFirmwareInfo firmwareInfo, string serialNumber)
    {
        try
        {
            // A null firmwareInfo returns before any authentication or subscription.
            if (firmwareInfo == null)
            {
                return;
            }

            var client = await AuthenticateAsync();
            // The device handle is shared with SubscribeToCurrentDeviceAsync, so an existing
            // handle is reused instead of opening a second subscription.
            if (!IsSubscribed(id))
            {
                subscriptionOfDevice[id] = await client.Devices.Selmelix[id].Request()
                    .SubscribeAsync(notificationObserver).ConfigureAwait(false);
            }

            // The first record for an id wins; a later call with different firmware info or serial
            // number leaves it unchanged.
            if (!firmwareSubscriptions.ContainsKey(id))
            {
                firmwareSubscriptions[id] = new SubscriptionInfoFirmware(firmwareInfo, id, serialNumber);
            }
        }
        catch (Exception e)
        {
            // Connection failures trigger a re-authentication attempt; every exception is then
            // published as an ErrorEvent and not rethrown.
            if (e.IsConnectionException())
            {
                await AuthenticationService.RetryAuthenticationAsync();
            }

            EventbusService.Publish(new ErrorEvent { Ex = e });
        }
    }

    public async Task AddToSupportSupscriptionsAsync(Guid id, string actorName)
    {
        // An empty id returns before any authentication.
        if (id == Guid.Empty)
        {
            return;
        }

        try
        {
            var client = await AuthenticateAsync();

            // An existing support subscription is disposed before it is replaced.
            if (subscriptionOfSupport.TryGetValue(id, out var previousSubscription))
            {
                await previousSubscription.DisposeAsync();
            }

            subscriptionOfSupport[id] = await client.SupportCompanies[id].Request()
                    .SubscribeAsync(notificationObserver).ConfigureAwait(false);

            // The record is kept from the first call, so its actor name is not refreshed when the
            // subscription is replaced.
            if (!supportSubscriptions.ContainsKey(id))
            {
                supportSubscriptions[id] = new SubscriptionInfoSupport(id, actorName);
            }
        }
        catch (Exception e)
        {
            if (e.IsConnectionException())
            {
                await AuthenticationService.RetryAuthenticationAsync();
            }

            EventbusService.Publish(new ErrorEvent { Ex = e });
        }
    }

    /// <summary>
    /// Disposes the device and support subscriptions and drops their records.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        // Each map is cleared only after its loop finishes, so the dictionary is not modified
        // while it is being enumerated.
        foreach (var (_, dispose) in subscriptionOfDevice)
        {
            await dispose.DisposeAsync();
        }

        subscriptionOfDevice.Clear();
        firmwareSubscriptions.Clear();

        foreach (var (_, dispose) in subscriptionOfSupport)
        {
            await dispose.DisposeAsync();
        }

        subscriptionOfSupport.Clear();
        supportSubscriptions.Clear();
    }

    public async ValueTask DisposeCurrentDeviceAsync(Guid deviceId)
    {
        // A device with a firmware record keeps its subscription so firmware status notifications
        // still arrive; DisposeFirmwareUpdateAsync releases it later.
        if (firmwareSubscriptions.ContainsKey(deviceId))
        {
            return;
        }

        await DisposeSubscriptionAsync(deviceId);
    }

    public async ValueTask DisposeFirmwareUpdateAsync(Guid id)
    {
        // Removing the record before disposal matters, because DisposeSubscriptionAsync only
        // disposes the other device subscriptions when no firmware record is left.
        if (firmwareSubscriptions.ContainsKey(id))
        {
            firmwareSubscriptions.Remove(id);
            await DisposeSubscriptionAsync(id);
        }
    }

    public async ValueTask DisposeSupportAsync(Guid id)
    {
        // Only the handle is removed; the matching supportSubscriptions record stays in place.
        if (subscriptionOfSupport.TryGetValue(id, out var subscription))
        {
            await subscription.DisposeAsync();
            subscriptionOfSupport.Remove(id);
        }
    }

    public bool IsSubscribed(Guid id)
    {
        return subscriptionOfDevice.ContainsKey(id);
    }

    public bool IsSupportSubscribed(Guid id)
    {
        return subscriptionOfSupport.ContainsKey(id);
    }

    public void NotifySelmelixStatusUpdated(Guid deviceId, ISelmelixDeviceStatus status)
    {
        if (!IsSubscribed(deviceId))
        {
            return;
        }

        // The status store follows one device, so a status for any other subscribed device is
        // dropped here.
        if (deviceStatusStore?.DeviceId == deviceId)
        {
            // Cached device details and active alarms for this device are removed before the new
            // status is assigned, and the assignment raises OnDeviceStatusUpdated in
            // DeviceStatusStore.
            dataStoreService.Remove($"/deviceDetails/{deviceId}");
            dataStoreService.Remove($"/activeAlarms/{deviceId}");
            deviceStatusStore.SelmelixDeviceStatus = status;
        }
    }

    public void NotifySelmelixTransactionEvent(Guid deviceId, ISelmelixTransactionEventRequest request)
    {
        if (!IsSubscribed(deviceId))
        {
            return;
        }

        // MeterValueStore itself ignores events that are neither AC nor DC.
        meterValueStore.ProcessTransactionEvent(request);
    }

    /// <summary>
    /// This method and the next two forward the id to their events without checking IsSubscribed.
    /// </summary>
    public void NotifyDeviceOnline(Guid deviceId)
    {
        OnNotifyDeviceOnlineUpdated?.Invoke(deviceId);
    }

    public void NotifyAppEvent(Guid deviceId)
    {
        OnAppUpdated?.Invoke(deviceId);
    }

    public void NotifyForecastUpdated(Guid deviceId)
    {
        OnForecastUpdated?.Invoke(deviceId);
    }

    public void NotifyFirmwareUpdated(Guid deviceId, FirmwareStatus status)
    {
        // Unlike the status path, this runs without an IsSubscribed check, so cached entries are
        // dropped and OnFirmwareTargetOSUpdated fires for any device id.
        dataStoreService.Remove($"/deviceDetails/{deviceId}");
        dataStoreService.Remove($"/activeAlarms/{deviceId}");
        OnFirmwareTargetOSUpdated?.Invoke(deviceId);
        // The firmware notification is raised only for devices with a record, and only when
        // IsProcessingStatus is false; the status is stored on the record first.
        if (firmwareSubscriptions.TryGetValue(deviceId, out var subscriptionInfoFirmware) &&
            !status.IsProcessingStatus())
        {
            subscriptionInfoFirmware.FirmwareStatusResult = status;
            OnFirmwareNotificationUpdated?.Invoke(subscriptionInfoFirmware);
        }
    }

    public void NotifySupportUpdated(Guid id, ISupportCompanyDevicesUpdatedRequest request)
    {
        if (supportSubscriptions.TryGetValue(id, out var subInfo))
        {
            // The cast requires the concrete SupportCompanyDevicesUpdatedRequest type; the record
            // keeps only the latest update.
            subInfo.UpdateInfo = (SupportCompanyDevicesUpdatedRequest)request;
            OnSupportNotificationUpdated?.Invoke(subInfo);
        }
    }

    public async Task SubscribeToCurrentDeviceAsync(Guid id)
    {
        try
        {
            // Authentication runs before the subscription check, so it happens even when the
            // device is already subscribed.
            var client = await AuthenticateAsync();
            if (IsSubscribed(id))
            {
                return;
            }

            Console.WriteLine($"Subscribe To Current Device, id {id}," + DateTime.Now.ToString());
            subscriptionOfDevice[id] =
                await client.Devices.Selmelix[id]
                    .Request()
                    .SubscribeAsync(notificationObserver)
                    .ConfigureAwait(false);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException())
            {
                await AuthenticationService.RetryAuthenticationAsync();
            }

            // Errors from the two Subscribe methods are flagged with SendToAppInsight, unlike
            // those from the AddTo methods.
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
        }
    }

    public async Task SubscribeToSupportAsync(Guid id)
    {
        try
        {
            var client = await AuthenticateAsync();
            if (IsSupportSubscribed(id))
            {
                return;
            }

            Console.WriteLine($"Subscribe To support company, id: {id}, " + DateTime.Now.ToString());
            subscriptionOfSupport[id] =
                await client.SupportCompanies[id]
                    .Request()
                    .SubscribeAsync(notificationObserver)
                    .ConfigureAwait(false);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException())
            {
                await AuthenticationService.RetryAuthenticationAsync();
            }

            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
        }
    }

    private async Task DisposeSubscriptionAsync(Guid id)
    {
        if (subscriptionOfDevice.TryGetValue(id, out var subscription))
        {
            await subscription.DisposeAsync();
            subscriptionOfDevice.Remove(id);
        }

        // Once no firmware records remain, every device subscription is disposed, not only the one
        // for this id, except the one of the device the user is viewing.
        if (!firmwareSubscriptions.Any())
        {
            // The ToList snapshot lets entries be removed inside the loop, since removing entries
            // while enumerating the dictionary itself would throw.
            foreach (var (deviceId, dispose) in subscriptionOfDevice.Where(s => s.Key != AppStorage.CurrentDeviceID).ToList())
            {
                await dispose.DisposeAsync();
                subscriptionOfDevice.Remove(deviceId);
            }
        }
    }

    /// <summary>
    /// When a notification is dispatched, these events are invoked synchronously inside the
    /// observer's OnNextAsync call.
    /// </summary>
    public event Action<SubscriptionInfoFirmware>? OnFirmwareNotificationUpdated;
    public event Action<Guid>? OnFirmwareTargetOSUpdated;

    public event Action<Guid>? OnNotifyDeviceOnlineUpdated;

    public event Action<Guid>? OnAppUpdated;

    public event Action<Guid>? OnForecastUpdated;

    public event Action<SubscriptionInfoSupport>? OnSupportNotificationUpdated;

    /// <summary>
    /// Dispatches each notification by its concrete message type to the service through
    /// ISubscriptionService; every path returns a completed task, so nothing is awaited.
    /// </summary>
    private sealed class NotificationObserver : IAsyncObserver<NotificationMessage>
    {
        private readonly ISubscriptionService subscriptionService;

        public NotificationObserver(ISubscriptionService subscriptionService)
        {
            this.subscriptionService = subscriptionService;
        }

        /// <summary>
        /// Stream completion and errors are both ignored, so a failed subscription is not reported
        /// from here.
        /// </summary>
        public Task OnCompletedAsync()
        {
            return Task.CompletedTask;
        }

        public Task OnErrorAsync(Exception ex)
        {
            return Task.CompletedTask;
        }

        public Task OnNextAsync(NotificationMessage message)
        {
            switch (message)
            {
                case SelmelixFirmwareStatusNotificationNotificationMessage firmwareNotification:
                    Console.WriteLine($"Selmelix OperatingSystem Updated." + DateTime.Now.ToString());

                    subscriptionService.NotifyFirmwareUpdated(
                        firmwareNotification.ActorId,
                        firmwareNotification.Request.Status
                    );
                    break;
                case DisconnectNotificationMessage disconnectNotification:
                    Console.WriteLine($"Selmelix device disconnected." + DateTime.Now.ToString());
                    // A disconnect becomes a status of Unknown, with the current Unix time in
                    // seconds as the ninth constructor argument. It goes through the same
                    // IsSubscribed and current-device checks as a real status.
                    subscriptionService.NotifySelmelixStatusUpdated(
                        disconnectNotification.ActorId,
                        new SelmelixDeviceStatus(DeviceStatus.Unknown
                            ,null,null,null,null,null,null,null,DateTimeOffset.UtcNow.ToUnixTimeSeconds(),null));
                    break;
                case SelmelixStatusUpdateNotificationMessage selmelixStatusUpdateNotification:
                    Console.WriteLine($"Selmelix Status Updated." + DateTime.Now.ToString());
                    // A status update also marks the device as online, and that event is raised
                    // before the status itself is applied.
                    subscriptionService.NotifyDeviceOnline(selmelixStatusUpdateNotification.ActorId);
                    subscriptionService.NotifySelmelixStatusUpdated(
                        selmelixStatusUpdateNotification.ActorId,
                        selmelixStatusUpdateNotification.Request.Status
                    );
                    break;
                case HeartbeatNotificationMessage heartbeatNotification:
                    // Heartbeats and boot notifications only signal that the device is online.
                    subscriptionService.NotifyDeviceOnline(heartbeatNotification.ActorId);
                    Console.WriteLine($"Heartbeat received. " + DateTime.Now.ToString());
                    break;
                case SelmelixTransactionEventNotificationMessage selmelixTransactionNotification:
                    // Transaction events mark the device online and feed meter data, subject to
                    // the IsSubscribed check in NotifySelmelixTransactionEvent.
                    subscriptionService.NotifyDeviceOnline(message.ActorId);
                    subscriptionService.NotifySelmelixTransactionEvent(
                        selmelixTransactionNotification.ActorId,
                        selmelixTransactionNotification.Request
                    );
                    break;
                case SelmelixBootNotificationNotificationMessage selmelixBootNotification:
                    subscriptionService.NotifyDeviceOnline(selmelixBootNotification.ActorId);
                    Console.WriteLine($"Boot Notification received." + DateTime.Now.ToString());

                    break;
                case SupportCompanyDevicesUpdatedNotificationMessage supportUpdatedMessage:
                    Console.WriteLine($"Support Company Devices Updated." + DateTime.Now.ToString());
                    subscriptionService.NotifySupportUpdated(
                        supportUpdatedMessage.ActorId,
                        supportUpdatedMessage.Request);
                    break;
                case SelmelixEventNotificationMessage appEventNoti:
                    // Only ForecastUpdate requests go to OnForecastUpdated; every other event
                    // request type is reported as an app update.
                    if (appEventNoti.Request.RequestType == SelmelixEventRequestType.ForecastUpdate)
                    {
                        subscriptionService.NotifyForecastUpdated(appEventNoti.ActorId);
                        Console.WriteLine("Forecast Updated." + DateTime.Now.ToString() + appEventNoti.ActorId.ToString());

                    }
                    else
                    {
                        subscriptionService.NotifyAppEvent(appEventNoti.ActorId);
                        Console.WriteLine("App Updated." + DateTime.Now.ToString() + appEventNoti.ActorId.ToString());
                    }
                    break;
            }

            // Message types without a case fall through the switch and are ignored.
            return Task.CompletedTask;
        }
    }
}
