using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Models.Notification;
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Subscription
{
    /// <summary>
    /// Single observer pattern service
    /// </summary>
    public interface ISubscriptionService : IScopedService
    {
        /// <summary>
        /// Events carry the device id or notification details of what changed.
        /// </summary>
        event Action<SubscriptionInfoFirmware>? OnFirmwareNotificationUpdated;

        event Action<Guid>? OnFirmwareTargetOSUpdated;

        event Action<SubscriptionInfoSupport>? OnSupportNotificationUpdated;

        /// <summary>
        /// Notify all subscribers that device gone online
        /// </summary>
        event Action<Guid>? OnNotifyDeviceOnlineUpdated;

        event Action<Guid>? OnAppUpdated;

        event Action<Guid>? OnForecastUpdated;

        /// <summary>
        /// Adds a device to subscriptions to receive notifications of firmware updates
        /// </summary>
        /// <param name="id"></param>
        /// <param name="firmwareInfo"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        Task AddToFirmwareSupscriptionsAsync(Guid id, IFirmwareInfo firmwareInfo, string serialNumber);

        /// <summary>
        /// actorName names the support actor being subscribed to.
        /// </summary>
        Task AddToSupportSupscriptionsAsync(Guid id, string actorName);

        /// <summary>
        /// Stops the subscriptions started by SubscribeToCurrentDeviceAsync for this device.
        /// </summary>
        ValueTask DisposeCurrentDeviceAsync(Guid deviceId);

        /// <summary>
        /// disposes firmware update by its device id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ValueTask DisposeFirmwareUpdateAsync(Guid id);

        /// <summary>
        /// Pair with SubscribeToSupportAsync or AddToSupportSupscriptionsAsync to stop support
        /// notifications.
        /// </summary>
        ValueTask DisposeSupportAsync(Guid id);

        /// <summary>
        /// Sends device status changes to observers, such as the status store.
        /// </summary>
        void NotifySelmelixStatusUpdated(Guid deviceId, ISelmelixDeviceStatus status);

        /// <summary>
        /// Sends transaction events, such as the meter values handled by the meter value store.
        /// </summary>
        void NotifySelmelixTransactionEvent(Guid actorId, ISelmelixTransactionEventRequest request);

        /// <summary>
        /// Notify all observers that device has gone online
        /// </summary>
        /// <param name="deviceId"></param>
        void NotifyDeviceOnline(Guid deviceId);

        /// <summary>
        /// Raises OnAppUpdated for the device.
        /// </summary>
        void NotifyAppEvent(Guid deviceId);

        /// <summary>
        /// Raises OnForecastUpdated for the device.
        /// </summary>
        void NotifyForecastUpdated(Guid deviceId);

        /// <summary>
        /// Notifies observers that firmware has updated
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="status"></param>
        void NotifyFirmwareUpdated(Guid deviceId, FirmwareStatus status);

        /// <summary>
        /// Passes the support company devices update on to observers.
        /// </summary>
        void NotifySupportUpdated(Guid id, ISupportCompanyDevicesUpdatedRequest request);

        /// <summary>
        /// Subscribe to all updates of a certaind evice
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task SubscribeToCurrentDeviceAsync(Guid id);

        /// <summary>
        /// Subscribes to notifications for a support company.
        /// </summary>
        Task SubscribeToSupportAsync(Guid id);
    }
}
