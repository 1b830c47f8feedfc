using Torrinix.AdminPortal.Authentication;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.App;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.Common;
using MudBlazor;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Shared.Components.Apps;

[Authorize]
[Layout(typeof(MainLayout))]
public sealed partial class AppsTab : SelmelixComponent, IDisposable
{
    #region Parameters

    /// <summary>
    /// Parameters for dynamic components rendering
    /// </summary>
    public Dictionary<string, object> ComponentParameters { get; set; } = [];

    /// <summary>
    /// Type of the component rendered on the right side
    /// </summary>
    public Type? ComponentType { get; set; }

    /// <summary>
    /// Device identifier
    /// </summary>
    [Parameter] public string DeviceGuid { get; set; } = string.Empty;

    /// <summary>
    /// Device model
    /// </summary>
    [Parameter] public string DeviceModel { get; set; } = string.Empty;

    /// <summary>
    /// Device model
    /// </summary>
    [Parameter] public DeviceModel Model { get; set; } = Torrinix.Actors.Devices.Selmelix.DeviceModel.SideEV;

    /// <summary>
    /// Device timezone
    /// </summary>
    [Parameter] public string DeviceTimeZone { get; set; } = string.Empty;

    #endregion

    #region Injects
    /// <summary>
    /// App service 
    /// </summary>
    [Inject] public IAppService AppService { get; set; } = default!;

    /// <summary>
    /// SubscriptionService for manage rabbit subscriptions
    /// </summary>
    [Inject] private ISubscriptionService SubscriptionService { get; set; } = null!;
    #endregion

    #region Fields

    /// <summary>
    /// The order must match InstalledTab and UninstalledTab, because these ids are indexed by those
    /// constants and also become the "sub" query value ("installed" or "uninstalled").
    /// </summary>
    private readonly string[] tabIds = ["installed", "uninstalled"];

    private Application appSelected = new();
    private List<Application> appsTab = [];
    private List<Application> appsInstalled = [];
    private List<Application> appsUninstalled = [];

    private Guid deviceId = Guid.Empty;

    /// <summary>
    /// Tabs control, used to select tab from line actions
    /// </summary>
    private MudTabs tabs = new();

    /// <summary>
    /// These values index tabIds and MudTabs.ActivePanelIndex, so they must follow the order of the
    /// tab panels in the markup.
    /// </summary>
    public const int InstalledTab = 0;
    public const int UninstalledTab = 1;
    private const string activePanelParameterName = "ActivePanel";
    /// <summary>
    /// Resolved with Type.GetType by full name. Renaming or moving the component makes the lookup
    /// return null, and the right-hand panel then renders nothing.
    /// </summary>
    private const string appDetail = "Torrinix.AdminPortal.Shared.Components.Apps.AppDetail";
    private const string appHub = "Torrinix.AdminPortal.Shared.Components.Apps.AppHub";

    /// <summary>
    /// These keys must equal the parameter names on AppDetail and AppHub. DynamicComponent throws
    /// when given a parameter the target type does not declare.
    /// </summary>
    private const string appsParameter = "Apps";
    private const string appSelectedParameter = "AppSelected";
    private const string deviceGuidParameter = "DeviceGuid";
    private const string modelParameter = "Model";
    private const string deviceModelParameter = "DeviceModel";
    private const string onAppSelectedParameter = "OnAppSelected";
    private const string onAppsUpdatedParameter = "OnAppsUpdated";
    private const string deviceTimeZoneParameter = "DeviceTimeZone";

    private int selectedIndex;
    #endregion

    #region Event Handlers
    protected override async Task OnInitializedAsync()
    {
        // Verify device ID
        if (!Guid.TryParse(DeviceGuid, out deviceId))
        {
            // The method keeps running after this navigation, with deviceId left as Guid.Empty.
            NavManager.NavigateTo("/devices");
            Snackbar.Add(new MarkupString(Loc["error.badDeviceId"].ToString()), Severity.Error);
        }

        string currentTab = NavManager.ExtractQueryStringByKey("sub");
        bool isHubTab = currentTab == "hub";

        if (isHubTab)
        {
            // Rendering the hub first clears the selection, so the tab load that follows does not
            // pick an app from an earlier state.
            await RenderAppHubAsync();
        }

        await UpdateAppsAsync();
        // This runs after UpdateAppsAsync because GetActiveTabIndex checks appsUninstalled. For
        // example, "?sub=uninstalled" with no uninstalled apps falls back to the installed tab.
        await UpdateTabAppsAsync(activePanelIndex: GetActiveTabIndex(currentTab), isHubTab);

        if (isHubTab || !appsInstalled.Any())
        {
            //This is for guarantining that even if its app hub if we dont have any installed app we have to render it on the AppDetails
            if (!appsInstalled.Any())
            {
                // With no installed apps the hub is shown instead of an empty detail panel, even
                // when "hub" was not requested.
                await RenderAppHubAsync();
            }

            // Passing isHubTab keeps the "?sub=hub" query from being overwritten by the tab name,
            // and also skips auto-selecting the first app.
            await LoadAppsListAsync(tabs.ActivePanelIndex, isHubTab);
        }

        // This subscribes only after the first load, so refresh events arrive after the lists
        // exist. Dispose removes the handler.
        SubscriptionService.OnAppUpdated += OnAppsEventUpdatedAsync;

        LoadingStateStore.SetLoadingState(isLoading: false);
    }

    /// <summary>
    /// This function is used to update the apps list and refresh the view.
    /// </summary>
    /// <param name="tabIndex">Index of the tab to be updated</param>
    public async Task OnAppsUpdatedAsync(int tabIndex)
    {
        await UpdateAppsAsync();

        await UpdateTabAppsAsync(activePanelIndex: tabIndex);

        await InvokeAsync(() => StateHasChanged());
    }

    /// <summary>
    /// This Action is used to update the apps list if we receive an update from the rabbit.
    /// </summary>
    private Action<Guid> OnAppsEventUpdatedAsync => async (Guid deviceId) =>
    {
        try
        {
            await InvokeAsync(() => RefreshAsync(deviceId));
        }
        catch (Exception ex)
        {
            await DispatchExceptionAsync(ex);
        }
    };

    /// <summary>
    /// This function is used to dispose the subscriptions made for the Rabbit.
    /// </summary>
    public void Dispose()
    {
        SubscriptionService.OnAppUpdated -= OnAppsEventUpdatedAsync;
    }

    /// <summary>
    /// Updates lists of apps.
    /// </summary>
    /// <param name="deviceId">Device ID</param>
    public async Task RefreshAsync(Guid deviceId)
    {
        // Events for other devices are ignored, because one subscription service serves every
        // device.
        if (deviceId != this.deviceId)
        {
            return;
        }

        // Clear caches to get updated data
        AppService.RemoveInstallationsCache(deviceId: this.deviceId);

        // This refreshes while keeping whichever tab is currently active.
        await OnAppsUpdatedAsync(tabIndex: tabs.ActivePanelIndex);
    }


    /// <summary>
    /// This function is made for updating the query when the app selected changes
    /// </summary>
    private void UpdateQueryParam(string tabName)
    {
        // With replace set to false, each call adds a browser history entry.
        string url = $"/devices/{deviceId}/apps?sub={tabName}";
        NavManager.NavigateTo(url, forceLoad: false, replace: false);
    }
    /// <summary>
    /// This function is made for handling the app selected change
    /// </summary>
    /// <param name="app">Selected app</param>
    public async Task SelectAppFromListAsync(Application app)
    {
        UpdateQueryParam(tabName: tabIds[tabs.ActivePanelIndex]);
        appSelected = app;
        // This is -1 when the app is not in the current tab's list.
        selectedIndex = appsTab.IndexOf(item: app);
        await LoadVersionsAsync();
        RenderAppDetail();
    }

    /// <summary>
    /// This function is made for handling the tab change
    /// </summary>
    /// <param name="tabIndex">Index of the tab selected</param>
    public async Task TabChangedAsync(int tabIndex)
    {
        // We first have to load the apps list from the selected tab
        await LoadAppsListAsync(tabIndex);

        //If the list is empty because there are no installed apps then we have to render the app hub , if not we have to render the details
        await RenderRightComponentAsync(renderAppHub: !appsTab.Any());
    }
    #endregion

    #region Load Methods

    /// <summary>
    /// This Method is for loading the apps list (from the selected tab) and select the first app
    /// </summary>
    /// <param name="tabIndex">Index of the selected tab</param>
    private async Task LoadAppsListAsync(int tabIndex, bool isAppHub = false)
    {
        if (!isAppHub)
        {
            UpdateQueryParam(tabName: tabIds[tabIndex]);
        }

        // Load apps list from selected tab
        appsTab = tabIndex == InstalledTab ? appsInstalled : appsUninstalled;

        //At this point the app selected is the one in the previous list (1st tab), so we have to get the one that matches by Id in the this one (2nd tab)
        if (appsTab.Any() && !isAppHub)
        {
            // This keeps the same app selected across a tab switch when it exists in both lists,
            // and otherwise falls back to the first entry.
            appSelected = appsTab.Find(match: x => x.Id == appSelected.Id) ?? appsTab[0];

            selectedIndex = appsTab.IndexOf(item: appSelected);
            await LoadVersionsAsync();
        }
    }

    /// <summary>
    /// This function is made for loading the version of the app selected
    /// </summary>
    private async Task LoadVersionsAsync()
    {
        // An empty Id marks the placeholder set by UnselectApp or a catalogue miss, so no version
        // request is made for it.
        if (appSelected.Id != Guid.Empty)
        {
            appSelected.HistoricalVersions = await AppService.GetHistoricalVersionsByIdAsync(id: appSelected.Id);
        }
    }

    /// <summary>
    /// This function is made for rendering the app details with the required parameters
    /// </summary>
    private void RenderAppDetail()
    {
        ComponentParameters.Clear();
        ComponentParameters.Add(key: deviceGuidParameter, value: deviceId);
        ComponentParameters.Add(key: appSelectedParameter, value: appSelected);
        ComponentParameters.Add(key: modelParameter, value: Model);
        ComponentParameters.Add(key: deviceModelParameter, value: DeviceModel);
        // The detail panel always receives InstalledTab here, regardless of which tab is active.
        ComponentParameters.Add(key: activePanelParameterName, value: InstalledTab);
        ComponentParameters.Add(key: deviceTimeZoneParameter, value: DeviceTimeZone);
        ComponentParameters.Add(key: onAppsUpdatedParameter, value: EventCallback.Factory.Create<int>(receiver: this, callback: OnAppsUpdatedAsync));
        ComponentType = Type.GetType(typeName: appDetail);
    }

    /// <summary>
    /// This function is made for rendering the app hub with the required parameters
    /// </summary>
    private async Task RenderAppHubAsync()
    {
        // Clearing the selection leaves no list row highlighted while the hub is shown.
        UnselectApp();
        ComponentParameters.Clear();
        List<Application> apps = await AppService.GetAllAppsAsync();
        UpdateQueryParam(tabName: "hub");
        ComponentParameters.Add(key: appsParameter, value: apps);
        ComponentParameters.Add(key: onAppSelectedParameter, value: EventCallback.Factory.Create<Guid>(receiver: this, callback: UpdateAppsListAsync));
        ComponentType = Type.GetType(typeName: appHub);
    }

    /// <summary>
    /// This function is made for rendering the right component (app hub or app details)
    /// </summary>
    /// <param name="renderAppHub">Indicates if we have to render the app hub</param>
    private async Task RenderRightComponentAsync(bool renderAppHub)
    {
        if (renderAppHub)
        {
            await RenderAppHubAsync();
        }
        else
        {
            RenderAppDetail();
        }
    }

    /// <summary>
    /// This function is made for unselecting the app
    /// </summary>
    private void UnselectApp()
    {
        appSelected = new();
        selectedIndex = -1;
    }

    /// <summary>
    /// This function is made for updating the installed and uninstalled apps
    /// </summary>
    private async Task UpdateAppsAsync()
    {
        appsInstalled = await AppService.GetInstalledAppsAsync(id: deviceId);
        appsUninstalled = await AppService.GetUninstalledAppsAsync(id: deviceId);
    }

    /// <summary>
    /// This function is made for changing the app listed when its selected in the app hub
    /// </summary>
    /// <param name="appId">Id of the app</param>
    private async Task UpdateAppsListAsync(Guid appId)
    {
        Application? installedApp = appsInstalled.Find(match: a => a.Id == appId);
        Application? uninstalledApp = appsUninstalled.Find(match: a => a.Id == appId);

        Application? app = installedApp ?? uninstalledApp;

        if (app == null)
        {
            List<Application> appsCatalog = await AppService.GetAllAppsAsync();

            // The app is in the catalogue but not on the device, so its details show without
            // switching tabs. If it is unknown, an empty Application is used.
            appSelected = appsCatalog.Find(match: a => a.Id == appId) ?? new Application();
            await LoadVersionsAsync();
            RenderAppDetail();
        }
        else
        {
            appSelected = app;
            // This picks the tab that holds the chosen app. Setting that tab then reloads its list
            // and keeps appSelected by Id.
            int activePanelIndex = installedApp == null ? UninstalledTab : InstalledTab;
            await UpdateTabAppsAsync(activePanelIndex: activePanelIndex);
        }
    }

    /// <summary>
    /// This function is made for updating the apps list in the tabs
    /// </summary>
    /// <param name="activePanelIndex">Index of the selected tab</param>
    /// <param name="isApphub">Indicates if the app hub is the one that is being rendered</param>
    private async Task UpdateTabAppsAsync(int activePanelIndex, bool isApphub = false)
    {
        //ActivePanelIndexChanged from mudtab is not being launched because it triggers only whert the index is changed, so for the apphub case
        //we have to trigger it manually
        if (tabs.ActivePanelIndex != activePanelIndex || isApphub)
        {
            // The new index fires ActivePanelIndexChanged, which runs TabChangedAsync. Assigning
            // an unchanged index would not fire it, so the else branch calls it directly.
            tabs.ActivePanelIndex = activePanelIndex;
        }
        else
        {
            await TabChangedAsync(tabIndex: activePanelIndex);
        }
    }

    private int GetActiveTabIndex(string currentTab)
    {
        // The comparison ignores case, and any other value, including "hub" or an empty query,
        // maps to the installed tab.
        return String.Equals(a: currentTab, b: tabIds[UninstalledTab], comparisonType: StringComparison.InvariantCultureIgnoreCase) && appsUninstalled.Any() ? UninstalledTab : InstalledTab;
    }

    #endregion
}
