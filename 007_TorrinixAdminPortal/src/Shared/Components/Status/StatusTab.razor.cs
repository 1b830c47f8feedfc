/*
 * Shows a device's status as a set of tabs, either a MudTabs strip on desktop or a MudSelect
 * drop-down with one embedded panel on mobile and tablet, chosen on each render by ScreenType. The
 * "tab" query string is the single source of the selection: SetActiveTab reads it, and TabChanged
 * and SelectedChanged write it back through UpdateQueryParam. The candidate names come from
 * DeviceTabEnum in declaration order. GetTrimmedTabs removes the forecast and controller names
 * when the device model or the user's role does not allow them, and the role check runs again
 * whenever UserRoleStore raises its change event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Shared.Components.StationMonitoring;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Services.Extensions;
using Action = System.Action;

namespace Torrinix.AdminPortal.Shared.Components.Status
{
    using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;
    /// <summary>
    /// Requires an authorized user. Panels are addressed by lowercase DeviceTabEnum names, and a
    /// name's position in panels is also the mobile switch case and the desktop panel order.
    /// </summary>
    [Authorize]
    public sealed class StatusTab : SelmelixComponent, IDisposable
    {
        #region Services DI

        /// <summary>
        /// Injected but not read in this class.
        /// </summary>
        [Inject] private IBackButtonState BackButtonState { get; set; } = default!;
        /// <summary>
        /// Used only to load device details when the Detail parameter arrives without a serial
        /// number.
        /// </summary>
        [Inject] public IDeviceService DeviceService { get; set; } = default!;
        /// <summary>
        /// Cleared in OnInitializedAsync for every status panel except forecast and controller.
        /// </summary>
        [Inject] public ILoadingStateStore LoadingState { get; set; } = default!;
        /// <summary>
        /// Read only during initialization, to check the current tab and URI; navigation and query
        /// reading go through NavManager.
        /// </summary>
        [Inject] public NavigationManager NavigationManager { get; set; } = default!;

        #endregion

        #region Parameters

        /// <summary>
        /// Parameters default to new instances, so the render code can read their members without
        /// null checks when a parent leaves them unset.
        /// </summary>
        [Parameter] public Customer Customer { get; set; } = new();
        /// <summary>
        /// May be replaced in OnInitializedAsync by details fetched from DeviceService; its
        /// SelmelixModel, Status and TimeZone drive visibility and child parameters.
        /// </summary>
        [Parameter] public DeviceDetail Detail { get; set; } = new();
        [Parameter] public DeviceEnergy EnergyFlow { get; set; } = new();
        [Parameter] public ConfigEnergyFlow EnergyFlowConfig { get; set; } = new();
        /// <summary>
        /// Passed unchanged to DeviceMonitoring; the default does nothing.
        /// </summary>
        [Parameter] public Action GoToEvents { get; set; } = () => { };
        /// <summary>
        /// Device id as text; it is parsed into deviceId and also used to build the navigation URL.
        /// </summary>
        [Parameter] public string Id { get; set; } = string.Empty;
        [Parameter] public DateTime LastUpdate { get; set; } = new();
        [Parameter] public DeviceTelemetryModel Telemetry { get; set; } = new();

        #endregion

        #region Fields

        /// <summary>
        /// Parsed form of Id, handed to children that take a Guid (Forecast, ConstraintsTab,
        /// ControllerTab); it stays Guid.Empty if parsing fails.
        /// </summary>
        private Guid deviceId = Guid.Empty;
        /// <summary>
        /// Guards Dispose so the role-change handler is removed at most once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Every tab name lowercased, in enum order; this list is never changed, so indexes into it
        /// stay fixed and line up with panels[0]..panels[8] and the mobile switch.
        /// </summary>
        private readonly List<string> panels = Enum.GetNames(typeof(DeviceTabEnum)).Select(t => t.ToLower())
            .ToList();

        /// <summary>
        /// Starts as a copy of the names, then loses entries in GetTrimmedTabs; it decides which
        /// tabs may be selected and which appear in the mobile menu. Nothing here adds names back.
        /// </summary>
        private List<string> PanelsTrimmed { get; set; } =
            Enum.GetNames(typeof(DeviceTabEnum)).Select(t => t.ToLower())
                .ToList();

        /// <summary>
        /// Replaced by the rendered MudTabs through the reference capture in BuildDesktopLayout;
        /// until then it is a fresh instance not attached to any render tree.
        /// </summary>
        private MudBlazor.MudTabs tabs = new();
        /// <summary>
        /// Set only by the reference captures around DeviceMonitoring, so it stays null until the
        /// overview content has rendered.
        /// </summary>
        private DeviceMonitoring deviceMonitoringComponent = null!;

        #endregion

        #region Properties

        /// <summary>
        /// Index into panels (not PanelsTrimmed) that picks the mobile switch case; a value of -1
        /// from a failed IndexOf renders no panel.
        /// </summary>
        public int SelectedPanelIndex { get; set; } = 0;
        /// <summary>
        /// Lowercase tab name bound to the mobile MudSelect value.
        /// </summary>
        public string SelectedTab { get; set; } = DeviceTabEnum.Overview.ToString().ToLower();

        #endregion

        #region Lifecycle methods

        /// <summary>
        /// Removing the handler is harmless even when OnInitializedAsync never added it, because
        /// removing an unsubscribed delegate from a C# event does nothing.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            UserRoleStore.OnUserApplicationRolesChanged -= SetActiveTab;
            disposed = true;
        }

        /// <summary>
        /// Calls into the captured DeviceMonitoring, so it is only usable once the overview content
        /// has rendered in either layout.
        /// </summary>
        public void ResetAction()
        {
            deviceMonitoringComponent.ShowComponentAction(DeviceActionEnum.NONE);
        }

        /// <summary>
        /// Does nothing further if Id is not a GUID: no details load, no tab is chosen and no role
        /// subscription is made.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            if (!Guid.TryParse(Id, out deviceId))
            {
                return;
            }

            // A parent that already supplied details, detected by a non-empty serial number, skips
            // the service call; the language code is fixed to "en".
            if (string.IsNullOrEmpty(Detail.SerialNumber))
            {
                Detail = await DeviceService.GetDeviceDetailsAsync(deviceId, "en");
            }

            // The tab selection and role subscription only apply when the current URI is the
            // status tab, as reported by NavigationManager.IsTab.
            if (NavigationManager.IsTab("status"))
            {
                SetActiveTab();

                // Subscribing after the first SetActiveTab makes a role change re-trim the tabs
                // and re-validate the selected one; Dispose removes this handler.
                UserRoleStore.OnUserApplicationRolesChanged += SetActiveTab;

                // The case-insensitive check tests the whole URI, so a forecast or controller name
                // anywhere in it leaves the loading flag unchanged here.
                if (!NavigationManager.Uri.Contains(DeviceTabEnum.Forecast.ToString(),
                        StringComparison.InvariantCultureIgnoreCase) &&
                    !NavigationManager.Uri.Contains(DeviceTabEnum.Controller.ToString(),
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    LoadingState.SetLoadingState(false);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Navigates inside the app (forceLoad false). For example, Id "abc" and tab "grid" produce
        /// /devices/abc/status?tab=grid.
        /// </summary>
        private void UpdateQueryParam(string tabName)
        {
            var url = $"/devices/{Id}/status?tab={tabName}";
            NavManager.NavigateTo(url, false);
        }

        /// <summary>
        /// The trimming runs first so the allowed list reflects the current model and role before
        /// the query value is checked against it.
        /// </summary>
        private void SetActiveTab()
        {
            GetTrimmedTabs();

            // The query value is lowercased to match the stored names, so ?tab=Grid selects
            // "grid".
            var activatedPanel = NavManager.ExtractQueryStringByKey("tab").ToLower();

            // A missing or blank tab falls back to the first name, the overview, without changing
            // the URL.
            if (string.IsNullOrWhiteSpace(activatedPanel))
            {
                activatedPanel = panels[0];
            }
            else if (!PanelsTrimmed.Contains(activatedPanel))
            {
                UpdateQueryParam(panels[0]);
                return;
            }

            // On mobile the selection is held in SelectedTab and SelectedPanelIndex, with the
            // index taken from the full list so it matches the switch cases in BuildMobileLayout.
            if (ScreenType.IsMobileTabletLayout())
            {
                SelectedTab = activatedPanel;
                SelectedPanelIndex = panels.IndexOf(activatedPanel);
                return;
            }

            // Desktop selection is handed to MudTabs by panel ID; the false argument is passed
            // straight through to ActivatePanel.
            tabs.ActivatePanel(activatedPanel, false);
        }

        /// <summary>
        /// Only removes names; once a name is gone it stays gone for the life of this component,
        /// even if the role or model later changes.
        /// </summary>
        private void GetTrimmedTabs()
        {
            var forecast = DeviceTabEnum.Forecast.ToString().ToLower();
            var controller = DeviceTabEnum.Controller.ToString().ToLower();

            // Devices whose model is not a digital twin lose both forecast and controller.
            if (!Detail.SelmelixModel.IsDigitalTwin())
            {
                // The Exists checks make repeated calls, such as from role-change events, leave
                // the list unchanged after the first removal.
                if (PanelsTrimmed.Exists(x => x == forecast))
                {
                    PanelsTrimmed.Remove(forecast);
                }

                if (PanelsTrimmed.Exists(x => x == controller))
                {
                    PanelsTrimmed.Remove(controller);
                }
            }

            // Non-admins lose controller regardless of the model; for example a digital twin
            // viewed by a non-admin keeps forecast but not controller.
            if (!IsApplicationAdmin && PanelsTrimmed.Exists(x => x == controller))
            {
                PanelsTrimmed.Remove(controller);
            }
        }

        /// <summary>
        /// The index argument is ignored; the decision is made on the active panel's ID, which is
        /// set to a lowercase name in BuildDesktopPanels.
        /// </summary>
        private void TabChanged(int index)
        {
            var panelId = tabs.ActivePanel.ID?.ToString()?.ToLower() ?? string.Empty;

            // An allowed panel is written to the URL so a reload or a shared link reopens it.
            if (PanelsTrimmed.Contains(panelId))
            {
                UpdateQueryParam(panelId);
            }
            else
            {
                tabs.ActivatePanel(panels[0]);
            }
        }

        /// <summary>
        /// Reads SelectedTab, which the ValueChanged callback in BuildMobileLayout keeps in step
        /// with the select, then mirrors it into the index and the URL.
        /// </summary>
        private void SelectedChanged()
        {
            SelectedPanelIndex = panels.IndexOf(SelectedTab);

            UpdateQueryParam(SelectedTab);
        }

        #endregion

        #region Rendering

        /// <summary>
        /// The root wrapper uses sequence numbers 0 and 1, and each layout uses its own range (10
        /// and up for desktop, 100 and up for mobile), so switching layouts never reuses a sequence
        /// number for a different element.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "status-tab");

            if (ScreenType.IsMobileTabletLayout())
            {
                BuildMobileLayout(builder);
            }
            else
            {
                BuildDesktopLayout(builder);
            }

            builder.CloseElement();
        }

        /// <summary>
        /// The ActivePanelIndexChanged callback routes each tab click through TabChanged, which
        /// validates it and updates the URL.
        /// </summary>
        private void BuildDesktopLayout(RenderTreeBuilder builder)
        {
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "status-tab-desktop");

            builder.OpenComponent<MudBlazor.MudTabs>(12);
            builder.AddComponentParameter(13, "Elevation", 0);
            builder.AddComponentParameter(14, "ApplyEffectsToContainer", true);
            builder.AddComponentParameter(15, "Border", true);
            builder.AddComponentParameter(16, "HeaderPosition", MudBlazor.TabHeaderPosition.Before);
            builder.AddComponentParameter(17, "ActivePanelIndexChanged",
                EventCallback.Factory.Create<int>(this, TabChanged));
            builder.AddComponentParameter(18, "TabPanelClass", "main-tabs");
            builder.AddComponentParameter(19, "ChildContent", (RenderFragment)BuildDesktopPanels);
            // Replaces the placeholder tabs field with the live component so that SetActiveTab and
            // TabChanged act on the rendered tabs.
            builder.AddComponentReferenceCapture(20, component => tabs = (MudBlazor.MudTabs)component);
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Renders all nine panels in enum order with IDs panels[0] to panels[8]; those IDs are
        /// what TabChanged and SetActiveTab compare against.
        /// </summary>
        private void BuildDesktopPanels(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudTabPanel>(0);
            builder.AddComponentParameter(1, "Class", "tab");
            builder.AddComponentParameter(2, "Text", Loc["overview"].Value);
            builder.AddComponentParameter(3, "ID", panels[0]);
            builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DeviceMonitoring>(0);
                content.AddComponentParameter(1, "Id", Id);
                content.AddComponentParameter(2, "Detail", Detail);
                content.AddComponentParameter(3, "EnergyFlow", EnergyFlow);
                content.AddComponentParameter(4, "Telemetry", Telemetry);
                content.AddComponentParameter(5, "Customer", Customer);
                content.AddComponentParameter(6, "GoToEvents", GoToEvents);
                content.AddComponentParameter(7, "LastUpdate", LastUpdate);
                content.AddComponentParameter(8, "EnergyFlowConfig", EnergyFlowConfig);
                // Stores the overview's DeviceMonitoring so ResetAction can reach it.
                content.AddComponentReferenceCapture(9,
                    component => deviceMonitoringComponent = (DeviceMonitoring)component);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(10);
            // The forecast panel is always created, so panel positions stay fixed, but it is
            // hidden by style and left empty unless the model is a digital twin.
            builder.AddComponentParameter(11, "Style",
                Detail.SelmelixModel.IsDigitalTwin() ? string.Empty : "display: none;");
            builder.AddComponentParameter(12, "Class", "tab");
            builder.AddComponentParameter(13, "Text", Loc["forecast"].Value);
            builder.AddComponentParameter(14, "ID", panels[1]);
            builder.AddComponentParameter(15, "ChildContent", (RenderFragment)(content =>
            {
                // The same digital-twin test as the style, so a hidden panel also renders no
                // Forecast component.
                if (Detail.SelmelixModel.IsDigitalTwin())
                {
                    content.OpenComponent<Forecast.Forecast>(0);
                    content.AddComponentParameter(1, "DeviceId", deviceId);
                    content.AddComponentParameter(2, "Detail", Detail);
                    content.AddComponentParameter(3, "EnergyFlow", EnergyFlow);
                    content.AddComponentParameter(4, "LastUpdate", LastUpdate);
                    content.CloseComponent();
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(20);
            builder.AddComponentParameter(21, "Class", "tab");
            builder.AddComponentParameter(22, "Text", Loc["home"].Value);
            builder.AddComponentParameter(23, "ID", panels[2]);
            builder.AddComponentParameter(24, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DeviceHome.HomeTab>(0);
                content.AddComponentParameter(1, "Telemetry", Telemetry.HomeTelemetry);
                content.AddComponentParameter(2, "Id", Id);
                content.AddComponentParameter(3, "IsOnline", Detail.Status.IsOnline());
                content.AddComponentParameter(4, "LastUpdate", LastUpdate);
                content.AddComponentParameter(5, "TimeZone", Detail.TimeZone);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(30);
            builder.AddComponentParameter(31, "Class", "tab");
            builder.AddComponentParameter(32, "Text", Loc["grid"].Value);
            builder.AddComponentParameter(33, "ID", panels[3]);
            builder.AddComponentParameter(34, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DeviceGrid.GridTab>(0);
                content.AddComponentParameter(1, "Telemetry", Telemetry.GridTelemetry);
                content.AddComponentParameter(2, "Id", Id);
                content.AddComponentParameter(3, "IsOnline", Detail.Status.IsOnline());
                content.AddComponentParameter(4, "LastUpdate", LastUpdate);
                content.AddComponentParameter(5, "TimeZone", Detail.TimeZone);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(40);
            builder.AddComponentParameter(41, "Class", "tab");
            builder.AddComponentParameter(42, "Text", Loc["ev"].Value);
            builder.AddComponentParameter(43, "ID", panels[4]);
            builder.AddComponentParameter(44, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DeviceEV.EVTab>(0);
                content.AddComponentParameter(1, "Id", Id);
                content.AddComponentParameter(2, "EnergyFlow", EnergyFlow);
                content.AddComponentParameter(3, "Detail", Detail);
                content.AddComponentParameter(4, "LastUpdate", LastUpdate);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(50);
            builder.AddComponentParameter(51, "Class", "tab");
            builder.AddComponentParameter(52, "Text", Loc["pv"].Value);
            builder.AddComponentParameter(53, "ID", panels[5]);
            builder.AddComponentParameter(54, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DevicePV.PVTab>(0);
                content.AddComponentParameter(1, "PVDetails", Telemetry.PVDetails);
                content.AddComponentParameter(2, "Id", Id);
                content.AddComponentParameter(3, "IsOnline", Detail.Status.IsOnline());
                content.AddComponentParameter(4, "TimeZone", Detail.TimeZone);
                content.AddComponentParameter(5, "LastUpdate", LastUpdate);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(60);
            builder.AddComponentParameter(61, "Class", "tab");
            builder.AddComponentParameter(62, "Text", Loc["ess"].Value);
            builder.AddComponentParameter(63, "ID", panels[6]);
            builder.AddComponentParameter(64, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DeviceEss.ESSTab>(0);
                content.AddComponentParameter(1, "Telemetry", Telemetry.EssTelemetry);
                content.AddComponentParameter(2, "Id", Id);
                content.AddComponentParameter(3, "IsOnline", Detail.Status.IsOnline());
                content.AddComponentParameter(4, "TimeZone", Detail.TimeZone);
                content.AddComponentParameter(5, "LastUpdate", LastUpdate);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(70);
            builder.AddComponentParameter(71, "Class", "tab");
            builder.AddComponentParameter(72, "Text", Loc["constraints"].Value);
            builder.AddComponentParameter(73, "ID", panels[7]);
            builder.AddComponentParameter(74, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DeviceConstraints.ConstraintsTab>(0);
                content.AddComponentParameter(1, "Id", deviceId);
                content.AddComponentParameter(2, "IsOnline", Detail.Status.IsOnline());
                content.AddComponentParameter(3, "TimeZone", Detail.TimeZone);
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudTabPanel>(80);
            // The controller panel is visible and filled only for a digital twin viewed by an
            // application admin, matching the trimming rules in GetTrimmedTabs.
            builder.AddComponentParameter(81, "Style",
                Detail.SelmelixModel.IsDigitalTwin() && IsApplicationAdmin ? string.Empty : "display: none;");
            builder.AddComponentParameter(82, "Class", "tab");
            builder.AddComponentParameter(83, "Text", Loc["controller"].Value);
            builder.AddComponentParameter(84, "ID", panels[8]);
            builder.AddComponentParameter(85, "ChildContent", (RenderFragment)(content =>
            {
                if (Detail.SelmelixModel.IsDigitalTwin() && IsApplicationAdmin)
                {
                    content.OpenComponent<DeviceControl.ControllerTab>(0);
                    // A configured EV side is one whose type differs from its default value; the
                    // same flags are computed for the mobile controller case.
                    content.AddComponentParameter(1, "IsAcConfiged", EnergyFlowConfig.Ev.EvAcType != default);
                    content.AddComponentParameter(2, "IsDcConfiged", EnergyFlowConfig.Ev.EvDcType != default);
                    content.AddComponentParameter(3, "DeviceId", deviceId);
                    content.AddComponentParameter(4, "EnergyFlow", EnergyFlow);
                    content.AddComponentParameter(5, "Detail", Detail);
                    content.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// On mobile only the chosen panel's component is built, and it is picked by
        /// SelectedPanelIndex rather than by a MudTabs strip.
        /// </summary>
        private void BuildMobileLayout(RenderTreeBuilder builder)
        {
            builder.OpenElement(100, "span");
            builder.AddAttribute(101, "class", "status-tab-mobile");

            builder.OpenComponent<MudBlazor.MudDivider>(102);
            builder.AddComponentParameter(103, "DividerType", MudBlazor.DividerType.FullWidth);
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudSelect<string>>(104);
            builder.AddComponentParameter(105, "Margin", MudBlazor.Margin.Dense);
            builder.AddComponentParameter(106, "Class", "tab-menu ma-0 pa-3");
            builder.AddComponentParameter(107, "Variant", MudBlazor.Variant.Outlined);
            // SelectedValuesChanged runs SelectedChanged to update the index and URL; ValueChanged
            // below stores the picked name in SelectedTab.
            builder.AddComponentParameter(108, "SelectedValuesChanged",
                EventCallback.Factory.Create<IEnumerable<string>>(this, SelectedChanged));
            builder.AddComponentParameter(109, "MaxHeight", 400);
            builder.AddComponentParameter(110, "Value", SelectedTab);
            builder.AddComponentParameter(111, "ValueChanged",
                EventCallback.Factory.Create<string>(this, value => SelectedTab = value));
            // Menu entries come from PanelsTrimmed, so trimmed tabs cannot be picked from the
            // drop-down.
            builder.AddComponentParameter(112, "ChildContent", (RenderFragment)BuildTabMenuItems);
            builder.CloseComponent();

            builder.OpenComponent<MudBlazor.MudDivider>(113);
            builder.AddComponentParameter(114, "DividerType", MudBlazor.DividerType.FullWidth);
            builder.AddComponentParameter(115, "Class", "mb-4");
            builder.CloseComponent();

            // The case numbers are positions in panels. For example, ?tab=grid gives index 3 and
            // renders GridTab. An index of -1 matches no case, so only the select and dividers
            // show.
            switch (SelectedPanelIndex)
            {
                case 0:
                    builder.OpenComponent<DeviceMonitoring>(120);
                    builder.AddComponentParameter(121, "Id", Id);
                    builder.AddComponentParameter(122, "Detail", Detail);
                    builder.AddComponentParameter(123, "EnergyFlow", EnergyFlow);
                    builder.AddComponentParameter(124, "Telemetry", Telemetry);
                    builder.AddComponentParameter(125, "Customer", Customer);
                    builder.AddComponentParameter(126, "GoToEvents", GoToEvents);
                    builder.AddComponentParameter(127, "EnergyFlowConfig", EnergyFlowConfig);
                    // Same capture as on desktop, so ResetAction works in either layout once the
                    // overview is shown.
                    builder.AddComponentReferenceCapture(128,
                        component => deviceMonitoringComponent = (DeviceMonitoring)component);
                    builder.CloseComponent();
                    break;
                // Unlike the desktop panel, this case has no digital-twin check of its own; it is
                // reached only through a name that passed the PanelsTrimmed checks.
                case 1:
                    builder.OpenComponent<Forecast.Forecast>(130);
                    builder.AddComponentParameter(131, "DeviceId", deviceId);
                    builder.AddComponentParameter(132, "Detail", Detail);
                    builder.AddComponentParameter(133, "EnergyFlow", EnergyFlow);
                    builder.AddComponentParameter(134, "LastUpdate", LastUpdate);
                    builder.CloseComponent();
                    break;
                case 2:
                    builder.OpenComponent<DeviceHome.HomeTab>(140);
                    builder.AddComponentParameter(141, "Id", Id);
                    builder.AddComponentParameter(142, "Telemetry", Telemetry.HomeTelemetry);
                    builder.AddComponentParameter(143, "IsOnline", Detail.Status.IsOnline());
                    builder.AddComponentParameter(144, "TimeZone", Detail.TimeZone);
                    builder.CloseComponent();
                    break;
                case 3:
                    builder.OpenComponent<DeviceGrid.GridTab>(150);
                    builder.AddComponentParameter(151, "Id", Id);
                    builder.AddComponentParameter(152, "Telemetry", Telemetry.GridTelemetry);
                    builder.AddComponentParameter(153, "IsOnline", Detail.Status.IsOnline());
                    builder.AddComponentParameter(154, "TimeZone", Detail.TimeZone);
                    builder.CloseComponent();
                    break;
                case 4:
                    builder.OpenComponent<DeviceEV.EVTab>(160);
                    builder.AddComponentParameter(161, "Id", Id);
                    builder.AddComponentParameter(162, "EnergyFlow", EnergyFlow);
                    builder.AddComponentParameter(163, "Detail", Detail);
                    builder.CloseComponent();
                    break;
                case 5:
                    builder.OpenComponent<DevicePV.PVTab>(170);
                    builder.AddComponentParameter(171, "PVDetails", Telemetry.PVDetails);
                    builder.AddComponentParameter(172, "Id", Id);
                    builder.AddComponentParameter(173, "IsOnline", Detail.Status.IsOnline());
                    builder.AddComponentParameter(174, "TimeZone", Detail.TimeZone);
                    builder.CloseComponent();
                    break;
                case 6:
                    builder.OpenComponent<DeviceEss.ESSTab>(180);
                    builder.AddComponentParameter(181, "Telemetry", Telemetry.EssTelemetry);
                    builder.AddComponentParameter(182, "Id", Id);
                    builder.AddComponentParameter(183, "IsOnline", Detail.Status.IsOnline());
                    builder.AddComponentParameter(184, "TimeZone", Detail.TimeZone);
                    builder.CloseComponent();
                    break;
                case 7:
                    builder.OpenComponent<DeviceConstraints.ConstraintsTab>(190);
                    builder.AddComponentParameter(191, "Id", deviceId);
                    builder.AddComponentParameter(192, "IsOnline", Detail.Status.IsOnline());
                    builder.AddComponentParameter(193, "TimeZone", Detail.TimeZone);
                    builder.CloseComponent();
                    break;
                // Reached only when controller survived trimming in SetActiveTab or was offered in
                // the menu built from PanelsTrimmed.
                case 8:
                    builder.OpenComponent<DeviceControl.ControllerTab>(200);
                    builder.AddComponentParameter(201, "DeviceId", deviceId);
                    builder.AddComponentParameter(202, "EnergyFlow", EnergyFlow);
                    builder.AddComponentParameter(203, "Detail", Detail);
                    builder.AddComponentParameter(204, "IsAcConfiged", EnergyFlowConfig.Ev.EvAcType != default);
                    builder.AddComponentParameter(205, "IsDcConfiged", EnergyFlowConfig.Ev.EvDcType != default);
                    builder.CloseComponent();
                    break;
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Each item's value is the lowercase name, and its label is that name looked up in Loc, so
        /// the localization keys must equal the lowercased enum names.
        /// </summary>
        private void BuildTabMenuItems(RenderTreeBuilder builder)
        {
            foreach (var tab in PanelsTrimmed)
            {
                builder.OpenComponent<MudBlazor.MudSelectItem<string>>(0);
                builder.AddComponentParameter(1, "Value", tab);
                builder.AddComponentParameter(2, "ChildContent",
                    (RenderFragment)(item => item.AddContent(0, Loc[tab].Value)));
                builder.CloseComponent();
            }
        }

        #endregion
    }
}
