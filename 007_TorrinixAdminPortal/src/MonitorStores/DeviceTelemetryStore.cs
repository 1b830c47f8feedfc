/*
 * Polls telemetry for the device in AppData.CurrentDeviceID every five seconds and raises
 * OnResultDeviceTelemetryChange each time a result is stored. The constructor does not start the
 * timer. The authentication service's stop event calls StopMonitoring, and its reconnection event
 * calls StartMonitoring; both check Enabled first, so repeated calls do nothing. Each tick may
 * also fire a frequent trigger near five-minute marks, and it fetches only while someone is
 * subscribed. Fetch errors are published to the event bus.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Authentication;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;

namespace Torrinix.AdminPortal.MonitorStores;

public class DeviceTelemetryStore : IDeviceTelemetryStore, IMonitorStore
{
    private IDeviceService _deviceService;
    private ISelmelixDeviceTelemetryView _responseDeviceTelemetry;
    private readonly AppData appstorage;
    private System.Timers.Timer _timer;

    public DeviceTelemetryStore(IDeviceService deviceService, IAuthenticationService authentificationService, IEventbusService eventbusService, AppData appstorage)
    {
        _deviceService = deviceService;
        this.appstorage = appstorage;

        _timer = new System.Timers.Timer();
        _timer.Interval = 5000;
        // Elapsed is raised on a thread-pool thread because no SynchronizingObject is set, so
        // subscribers are invoked off the UI thread.
        _timer.Elapsed += FetchDeviceTelemetry;
        authentificationService.OnStopTelemetryMonitor += StopMonitoring;
        authentificationService.OnReconnectionFinished += StartMonitoring;

        EventbusService = eventbusService;
    }

    public event Action? OnResultDeviceTelemetryChange;

    protected IEventbusService EventbusService { get; set; }

    public ISelmelixDeviceTelemetryView ResponseDeviceTelemetry
    {
        get => _responseDeviceTelemetry;
        private set
        {
            _responseDeviceTelemetry = value;
            NotifyStateChanged();
        }
    }

    public void StartMonitoring()
    {
        if (!_timer.Enabled)
        {
            _timer.Start();
        }
    }

    public void StopMonitoring()
    {
        if (_timer.Enabled)
        {
            _timer.Stop();
        }
    }

    private async void FetchDeviceTelemetry(
        object? sender,
        System.Timers.ElapsedEventArgs e)
    {
        // With a five-second interval, the trigger fires only on a tick early in a minute
        // divisible by five: a tick at 10:15:03 fires it, while ticks at 10:15:08 or 10:16:02 do
        // not.
        if (DateTimeOffset.Now.Minute % 5 == 0)
        {
            if (DateTimeOffset.Now.Second < 5)
            {
                // The trigger is not awaited, so the telemetry fetch below proceeds without
                // waiting for it.
                _ = Task.Run(async () =>
                {
                    await _deviceService.TriggerFrequentAsync(appstorage.CurrentDeviceID)
                        .ConfigureAwait(false);
                });
            }
        }

        // With no subscribers the service is not called at all.
        if (OnResultDeviceTelemetryChange is not null)
        {
            try
            {
                // Assigning through the setter notifies subscribers after every successful fetch,
                // even when the data is unchanged.
                ResponseDeviceTelemetry = await _deviceService
                    .GetDeviceTelemetryAsync(appstorage.CurrentDeviceID);
            }
            catch (Exception ex)
            {
                // On failure the previous telemetry value is kept, and no change event is raised.
                EventbusService.Publish(new ErrorEvent { Ex = ex });
            }
        }
    }

    private void NotifyStateChanged() => OnResultDeviceTelemetryChange?.Invoke();


}
