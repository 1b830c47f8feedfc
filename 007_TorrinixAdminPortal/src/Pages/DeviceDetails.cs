/*
 * Shows one device's details as a Blazor page with four tabs (status, apps, diagnostics, config).
 * OnInitializedAsync turns the Id route value into a Guid and loads the details, then fetches the
 * user's role and the telemetry in parallel, then reads the browser culture. On the first render,
 * OnAfterRender starts background loads for scheduled controls, customer information and
 * energy-flow configuration, and subscribes handlers to store and subscription events. Dispose
 * detaches those handlers and clears per-device caches. Live telemetry monitoring runs only while
 * the status tab is shown and the device is online. Tab changes and status or heartbeat events
 * start and stop it, and these handlers change the shared deviceDetail, telemetry and energyFlow
 * fields.
 */
using AutoMapper;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes;
using Torrinix.AdminPortal.Services.App;
using Torrinix.AdminPortal.Services.Devices;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.DeviceDetail;
using Torrinix.AdminPortal.Utils;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.AdminPortal.MonitorStores;

namespace Torrinix.AdminPortal.Pages;

/// <summary>
///     [Authorize]: Only authenticated user can view this page
///     [Layout]: Each page has its layout and MainLayout is applied to all pages here
///     [Route]: URL of this page.
///     Tab is {optional}. If tab is not in the route, it is default to 'status' tab
/// </summary>
[Authorize]
[Layout(typeof(MainLayout))]
[Route("/devices/{Id}/{Tab}")]
[Route("/devices/{Id}")]
[Route("/dtcontrol/{Id}")]
public sealed partial class DeviceDetails : SelmelixComponent, IDisposable
{
    /// <summary>
    /// The position of each id is its tab index: TabChanged reads the id at an index, and
    /// ViewAllEvents looks up an index by id, so reordering this array changes which tab each index
    /// opens.
    /// </summary>
    private readonly string[] tabIds = ["status", "apps", "diagnostics", "config"];
    
    /// <summary>
    /// Stays empty until the end of OnInitializedAsync, so the first GetDeviceDetailsAsync call is
    /// made with an empty culture.
    /// </summary>
    private string culture = string.Empty;
    private Customer customer = new();
    private DeviceDetail deviceDetail = new();
    private Guid deviceId = Guid.Empty;
    private DeviceEnergy energyFlow = new();
    /// <summary>
    /// Set by Dispose so that StartMonitoring does nothing once the page is gone, even if a status
    /// or heartbeat event arrives late.
    /// </summary>
    private bool isDisposed;
    /// <summary>
    /// Records when the last live telemetry update was applied;
    /// DeviceTelemetryStore_OnResultDeviceTelemetryChanged refreshes it on every update.
    /// </summary>
    private DateTime liveUpdate = SystemTime.Now();
    private int tabIndex;
    private DeviceTelemetryModel telemetry = new();
    private ConfigEnergyFlow configEnergyFlow = new();
    /// <summary>
    /// Set by GetUserRole; it is true only when the user has the reader, contributor or admin role
    /// for this device.
    /// </summary>
    private bool userIsReader = false;

    /// <summary>
    ///     Parameter Id is {required}
    /// </summary>
    [Parameter]
    public string Id { get; set; } = string.Empty;

    /// <summary>
    ///     Parameter Tab is {optional} - `string[] tabIds` maintains all tab ids
    /// </summary>
    [Parameter]
    public string Tab { get; set; } = "status";

    [Inject] public NavigationManager NavigationManager { get; set; } = default!;

    /// <summary>
    ///     A delegate is created to be reuse to subscribe to OnDeviceStatusUpdated
    /// </summary>
    public Action OnDeviceStatusUpdated => async () =>
    {
        // The Action signature lets the store raise the event without awaiting, so the store does
        // not wait for the status refresh to finish.
        await UpdateDeviceStatusAsync();
    };

    [Inject] private IAppService AppService { get; set; } = default!;

    [Inject] private IConfigurationService ConfigurationService { get; set; } = default!;

    [Inject] private IDeviceService DeviceService { get; set; } = default!;
    [Inject] private IDeviceStatusStore DeviceStatusStore { get; set; } = default!;
    [Inject] private IDeviceTelemetryStore DeviceTelemetryStore { get; set; } = default!;
    [Inject] private IUserRoleStore DeviceUserRoleStore { get; set; } = default!;
    [Inject] private ILoadingStateStore LoadingState { get; set; } = default!;
    [Inject] private IMapper Mapper { get; set; } = default!;
    [Inject] private IMeterValueStore MeterValueStore { get; set; } = default!;

    [Inject] private IDeviceConfigurationStore DeviceConfigurationStore { get; set; } = default!;

    [Inject] private IEventbusService EventService { get; set; } = default!;
    [Inject] private ISubscriptionService SubscriptionService { get; set; } = default!;

    public void Dispose()
    {
        // Drops the status remembered for this route Id from the app-wide storage.
        AppStorage.PreviousStatusByDeviceId.Remove(Id);
        DeviceStatusStore.OnDeviceStatusUpdated -= OnDeviceStatusUpdated;
        DeviceTelemetryStore.OnResultDeviceTelemetryChange -= DeviceTelemetryStore_OnResultDeviceTelemetryChanged;
        SubscriptionService.OnNotifyDeviceOnlineUpdated -= ResetDeviceLastHeartbeat;
        MeterValueStore.OnMeterValueUpdated -= OnMeterValueUpdated;
        // Unsubscribe to the event 'OnAppUpdated' and to dispose from event hub
        SubscriptionService.OnAppUpdated -= RemoveInstallationsCache;
        // Clears the cached app installations for this device so that a later visit fetches them
        // again.
        AppService.RemoveInstallationsCache(deviceId);
        // Unsuscribe to the event 'OnFirmwareTargetOSUpdated' from the frontend componenet and dispose from frontend and event hub.
        SubscriptionService.OnFirmwareTargetOSUpdated -= OnFirmwareTargetOSUpdated;
        SubscriptionService.DisposeFirmwareUpdateAsync(deviceId);
        // Marks the component as disposed, which StartMonitoring checks before doing anything.
        isDisposed = true;
    }

    public void NavigateToDevices()
    {
        NavigationManager.NavigateTo("/devices", false, false);
    }

    /// <summary>
    /// Raised when an app is updated. The cache is kept while the apps view is showing, based on
    /// the current URI; otherwise the cache for the device this page shows is cleared.
    /// </summary>
    public void RemoveInstallationsCache(Guid deviceId)
    {
        if (NavigationManager.Uri.Contains("apps"))
            return;
        AppService.RemoveInstallationsCache(this.deviceId);
    }

    public void TabChanged(int index)
    {
        // Clamps negative indexes to 0. For example, an index of -1 selects "status".
        index = Math.Max(0, index);
        Tab = tabIds[index];

        // Telemetry is only monitored on the status tab, so leaving that tab stops the live
        // stream.
        if (Tab == "status")
        {
            StartMonitoring();
        }
        else
        {
            StopMonitoring();
        }

        // The tab index is only stored after monitoring has been switched.
        tabIndex = index;
        // Updates the URL to /devices/{Id}/{Tab} without a full page reload.
        NavigationManager.NavigateTo($"/devices/{Id}/{Tab}", false, false);
    }

    protected override void OnAfterRender(bool firstRender)
    {
        // Subscriptions and background loads happen once per component instance. Dispose removes
        // the same subscriptions.
        if (firstRender)
        {
            // Scheduled controls are only requested for a device whose loaded status is online.
            // The call runs in the background and its result is not used here.
            if (deviceDetail.Status.IsOnline())
            {
                // Get Scheduled Controls
                _ = Task.Run(async () => await DeviceService.GetScheduledControlsAsync(
                    deviceId, TimeWindowEnum.WholeDay
                ).ConfigureAwait(false));
            }

            // Get & Initialize Installer/Owner Information 
            _ = Task.Run(async () => { await InitializeCustomInformationAsync().ConfigureAwait(false); });

            // Get configuration data to pass into EnergyFlow
            _ = Task.Run(async () => { await GetConfigAsync(true).ConfigureAwait(false); });

            //Update status when DeviceStatus event is triggered.
            DeviceStatusStore.OnDeviceStatusUpdated += OnDeviceStatusUpdated;
            // Live telemetry pushes arrive through this store event. They are only produced while
            // the store is monitoring (see StartMonitoring).
            DeviceTelemetryStore.OnResultDeviceTelemetryChange += DeviceTelemetryStore_OnResultDeviceTelemetryChanged;
            // Subscribe to a device online eventhub to reset the LastHeartBeat when the event is triggered.
            SubscriptionService.OnNotifyDeviceOnlineUpdated += ResetDeviceLastHeartbeat;
            // Meter value updates are passed into deviceDetail by OnMeterValueUpdated.
            MeterValueStore.OnMeterValueUpdated += OnMeterValueUpdated;
            //Refresh data on installed app page when App updated event is triggered.
            SubscriptionService.OnAppUpdated += RemoveInstallationsCache;
            // A firmware target OS change for this device makes the page reload its details.
            SubscriptionService.OnFirmwareTargetOSUpdated += OnFirmwareTargetOSUpdated;

        }
    }

    protected override async Task OnInitializedAsync()
    {
        // Marks the page as loading before any remote call.
        LoadingState.SetLoadingState(true);

        // Navigate user back to devices page if Guid.TryParse("device ID") is invalid
        if (!Guid.TryParse(Id, out deviceId))
        {
            // The Id is not a valid Guid, so the user is sent back to the device list with an
            // error and nothing else is loaded.
            NavigateToDevices();
            Snackbar.Add((MarkupString)Loc["error.badDeviceId"].ToString(), Severity.Error);
            return;
        }

        // Loads the details first: the check below and the monitoring decision both depend on
        // them.
        await InitializeDetailsAsync();
        // An empty serial number is treated as "device not found". The current device id is
        // cleared and the user is sent back to the list.
        if (string.IsNullOrEmpty(deviceDetail.SerialNumber))
        {
            await Task.Delay(50);
            AppStorage.CurrentDeviceID = Guid.Empty;
            Snackbar.Add((MarkupString)Loc["error.badDevice"].ToString(), Severity.Error);
            NavigateToDevices();
            return;
        }

        // Role and telemetry only need deviceId, so they are fetched at the same time.
        await Task.WhenAll(
        [
            GetUserRole(),
            InitializeTelemetryAsync(),
        ]);

        // Reads the culture through the page's blazorCulture.get JavaScript function; a null
        // result becomes an empty string.
        var localCulture = await JsRuntime.InvokeAsync<string>("blazorCulture.get");
        culture = localCulture ?? string.Empty;
    }

    /// <summary>
    ///     Use to update real-time(live) telemetry
    /// </summary>
    private void DeviceTelemetryStore_OnResultDeviceTelemetryChanged()
    {
        // The store exposes only its latest response; if there is none, the current values are
        // kept.
        var updatedTelemetry = DeviceTelemetryStore.ResponseDeviceTelemetry;

        if (updatedTelemetry is null)
            return;

        telemetry = Mapper.Map<DeviceTelemetryModel>(updatedTelemetry);
        // Only the first battery is shown. For example, with two batteries only the first is
        // mapped, and with none an empty model is used.
        telemetry.EssTelemetry = updatedTelemetry.Selmelix.Battery?.FirstOrDefault() is not null
            ? Mapper.Map<DeviceESSTelemetry>(updatedTelemetry.Selmelix.Battery.FirstOrDefault())
            : new DeviceESSTelemetry();
        // PV details are mapped from the whole telemetry response, not from the PhotoVoltaic part.
        // That part only decides whether to map at all.
        telemetry.PVDetails = updatedTelemetry.Selmelix.PhotoVoltaic != null
            ? Mapper.Map<DevicePVDetails>(updatedTelemetry)
            : new DevicePVDetails();
        telemetry.HomeTelemetry = updatedTelemetry.HomeLoadMonitor != null
            ? Mapper.Map<DeviceHomeTelemetry>(updatedTelemetry.HomeLoadMonitor)
            : new DeviceHomeTelemetry();
        // Grid and energy-flow values are always mapped on a live update, with no online or
        // monitor check.
        telemetry.GridTelemetry = Mapper.Map<DeviceGridTelemetry>(updatedTelemetry);
        energyFlow = Mapper.Map<DeviceEnergy>(updatedTelemetry);

        liveUpdate = SystemTime.Now();
        // Re-renders so the tabs show the new values.
        StateHasChanged();
    }

    private async Task GetUserRole()
    {
        var roles = await DeviceService.GetDeviceUserRolesAsync(deviceId);
        // Stores the device role in the shared role store, then reads it back, so other components
        // see the same role.
        DeviceUserRoleStore.UpdateDeviceUserRole(deviceId, roles.ToUserRole());
        userIsReader = DeviceUserRoleStore.GetDeviceUserRole(deviceId).IsReaderContributorOrAdmin();
        if (!userIsReader)
        {
            // Users without at least the reader role are sent back to the device list with an
            // error.
            NavigateToDevices();
            Snackbar.Add((MarkupString)Loc["error.viewNotAuthorized"].ToString(), Severity.Error);
        }
    }

    private async Task InitializeCustomInformationAsync()
    {
        var response = await DeviceService.GetCustomerInformationAsync(deviceId);
        customer = Mapper.Map<Customer>(response);
        // Runs from a background task after the first render, so the page is re-rendered
        // explicitly.
        StateHasChanged();
    }

    /// <summary>
    /// isFirst is true when called from OnInitializedAsync, where the framework renders afterwards.
    /// It is false when called from the heartbeat handler, which needs an explicit re-render.
    /// </summary>
    private async Task InitializeDetailsAsync(bool isFirst = true)
    {
        deviceDetail = await DeviceService.GetDeviceDetailsAsync(deviceId, culture);
        // An unknown device skips the monitoring decision. The caller handles the error.
        if (string.IsNullOrEmpty(deviceDetail.SerialNumber))
            return;
        // Monitoring follows the loaded status: online starts it (if on the status tab), anything
        // else stops it.
        if (deviceDetail.Status.IsOnline())
        {
            StartMonitoring();
        }
        else
        {
            StopMonitoring();
        }
        if (!isFirst)
            StateHasChanged();
    }

    private async Task InitializeTelemetryAsync()
    {
        var response = await DeviceService.GetDeviceTelemetryAsync(deviceId);

        // If there is no response, every part of the telemetry falls back to an empty model.
        telemetry = response is not null
            ? Mapper.Map<DeviceTelemetryModel>(response)
            : new DeviceTelemetryModel();
        telemetry.EssTelemetry = response is not null && response.Selmelix.Battery is not null
            ? Mapper.Map<DeviceESSTelemetry>(response.Selmelix.Battery.FirstOrDefault())
            : new DeviceESSTelemetry();
        telemetry.PVDetails = response is not null && response.Selmelix.PhotoVoltaic is not null
            ? Mapper.Map<DevicePVDetails>(response)
            : new DevicePVDetails();
        telemetry.HomeTelemetry = response is not null && response.HomeLoadMonitor is not null
            ? Mapper.Map<DeviceHomeTelemetry>(response.HomeLoadMonitor)
            : new DeviceHomeTelemetry();
        // The grid model is only filled when the device is online and the response includes a home
        // energy monitor; otherwise it stays empty.
        telemetry.GridTelemetry = deviceDetail.Status.IsOnline() && response is not null && response.HomeEnergyMonitor is not null
            ? Mapper.Map<DeviceGridTelemetry>(response)
            : new DeviceGridTelemetry();
        // The energy-flow diagram data is mapped from the same response as the telemetry.
        energyFlow = response is not null
            ? Mapper.Map<DeviceEnergy>(response)
            : new DeviceEnergy();
    }

    private void OnMeterValueUpdated(TransactionType type)
    {
        // Only a non-null latest transaction of the given type is passed into deviceDetail. No
        // re-render is requested here.
        if (MeterValueStore.LatestTransactionByType[type] is not null)
            DeviceService.UpdateLatestMeterValueOfTransaction(deviceDetail, MeterValueStore.LatestTransactionByType[type], type);
    }

    /// <summary>
    ///     If the Device is Online and the status tab is shown, we start monitoring
    ///     the device telemetry and trigger frequent updates of the device.
    /// </summary>
    private void StartMonitoring()
    {
        if (isDisposed)
            return;
        // A null Tab counts as the status tab, which is the default.
        if (Tab is null or "status")
        {
            // Monitoring starts only if the store reports the device as online. The frequent
            // trigger also needs the loaded details to say online.
            if (DeviceStatusStore.SelmelixDeviceStatus.DeviceStatus.IsOnline())
            {
                DeviceTelemetryStore.StartMonitoring();
                if (deviceDetail.Status.IsOnline())
                {
                    // The trigger is started without being awaited, so StartMonitoring returns at
                    // once.
                    DeviceService.TriggerFrequentAsync(deviceId).ConfigureAwait(false);
                    // Records in app storage that frequent updates were requested for this device.
                    AppStorage.FrequencyTriggered[deviceId] = true;
                }
            }
        }
    }

    /// <summary>
    ///     Stop current monitoring of DeviceTelemetry
    /// </summary>
    private void StopMonitoring()
    {
        // Called whatever the current tab or status is, so stopping when nothing is running is
        // expected to be harmless.
        DeviceTelemetryStore.StopMonitoring();
    }

    /// <summary>
    ///     Reset the LastHeartBeat when the device online event is received for this device.
    /// </summary>
    private void ResetDeviceLastHeartbeat(Guid deviceId)
    {
        // The online event is app-wide; events for other devices are ignored.
        if (deviceId != this.deviceId)
            return;

        if (deviceDetail.Status.IsOnline())
        {
            // Heartbeat is taken as "now" in device local time; the page re-renders only when the
            // status tab is visible (through the renderer's dispatcher: online events come on the
            // notification stream's thread).
            deviceDetail.LastHeartBeat = DateTimeOffset.UtcNow.ToUnixTimeSeconds().GetDeviceLocalTime(deviceDetail.TimeZone);
            if (Tab == "status")
                _ = InvokeAsync(StateHasChanged);
        }

        else
        {
            // Initialize Details when state changes (Example Offline -> Online/Degraded)
            _ = Task.Run(async () => { await InitializeDetailsAsync(false); });
        }
    }

    /// <summary>
    ///     If the DeviceStatus is triggered then it should update in the details.
    /// </summary>
    private async Task UpdateDeviceStatusAsync()
    {
        // Copies the pushed status, sub-status and colour from the store into the shown details.
        deviceDetail.Status = DeviceStatusStore.SelmelixDeviceStatus.DeviceStatus.ToString();
        deviceDetail.SubStatus = DeviceStatusStore.SelmelixDeviceStatus.DegradedStatus.ToString();
        deviceDetail.StatusColor = DeviceStatusStore.SelmelixDeviceStatus.DeviceStatus.Color();

        // Clears the current alarm list, then replaces it with the alarms resolved for the pushed
        // status codes in the page culture.
        deviceDetail.ActiveAlarms.Clear();
        deviceDetail.ActiveAlarms = await DeviceService.GetActiveAlarmsByCodesAsync(
            DeviceStatusStore.SelmelixDeviceStatus,
            culture,
            deviceId
        );

        if (deviceDetail.Status.IsOnline() && DeviceStatusStore.SelmelixDeviceStatus.DeviceStatus.IsOffline())
        {
            StopMonitoring();
        }

        if (deviceDetail.Status.IsOffline() && DeviceStatusStore.SelmelixDeviceStatus.DeviceStatus.IsOnline())
        {
            StartMonitoring();
        }

        // Store events can arrive off the renderer's thread, so the re-render goes through
        // InvokeAsync.
        await InvokeAsync(StateHasChanged);
    }

    private async Task GetConfigAsync(bool isFirst = false)
    {
        // Fetches all configurations at once. The online flag is passed so the service can choose
        // how to load them.
        var configs = await ConfigurationService.GetConfigurationsByIdAsync(deviceId, deviceDetail.Status.IsOnline());
        // Picks the tariff, EV connector, PV and ESS sections out of the same list to feed the
        // energy-flow view.
        configEnergyFlow.Tariff = ConfigurationService.GetConfigForEnergyFlow<TariffConfiguration,ConfigTariff>(configs,ConfigurableComponentType.Tariff);
        configEnergyFlow.Ev = ConfigurationService.GetConfigForEnergyFlow<SelmelixDeviceConfiguration, ConfigEvConnectors>(configs, ConfigurableComponentType.Selmelix);
        configEnergyFlow.Pv = ConfigurationService.GetConfigForEnergyFlow<SolarPanelConfiguration, ConfigPv>(configs, ConfigurableComponentType.PV);
        configEnergyFlow.Ess = ConfigurationService.GetConfigForEnergyFlow<EnergyStorageSystemConfiguration, ConfigEss>(configs, ConfigurableComponentType.ESS);

        // Only the first-render call (isFirst true) asks for a re-render.
        if (isFirst)
            StateHasChanged();
    }

    /// <summary>
    ///     Triggers when "View All Events" button is selected on dashboard section
    /// </summary>
    private void ViewAllEvents()
    {
        // Only admins can open the diagnostics tab from "View All Events". Everyone else is sent
        // to the device list with an error.
        if (DeviceUserRoleStore.GetDeviceUserRole(deviceId).IsAdmin())
        {
            // Looks up the diagnostics index in tabIds (2 with the current order) so that
            // TabChanged switches tab, URL and monitoring together.
            var tabIndex = Array.IndexOf(tabIds, "diagnostics");
            TabChanged(tabIndex);
        }
        else
        {
            NavigationManager.NavigateTo("/devices", false, false);
            Snackbar.Add((MarkupString)Loc["error.viewNotAuthorized"].ToString(), Severity.Error);
        }
    }

    private void OnFirmwareTargetOSUpdated(Guid id)
    {
        // The firmware event covers all devices; only this page's device triggers a reload.
        if (deviceId.Equals(id))
        {
            // Fetch the device details again
            _ = Task.Run(async () =>
            {
                // Replaces the whole details object, so changes made earlier by status or meter
                // events are overwritten by the fetched data.
                deviceDetail = await DeviceService.GetDeviceDetailsAsync(deviceId, culture);
                StateHasChanged();
            });
        }
    }
}
