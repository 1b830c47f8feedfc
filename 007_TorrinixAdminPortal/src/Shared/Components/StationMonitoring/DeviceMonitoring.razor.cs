/*
 * Shows one device's monitoring view from values its parent passes in, and switches between that
 * view and a chosen action panel. The selected action and the shared back-button state change
 * together: choosing any action other than NONE sets the back-to-device flag, and resetting or
 * disposing clears both. A forced refresh drops the cached details for the device id and reloads
 * them in the browser culture read at start-up.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring;

using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;

[Authorize]
public sealed partial class DeviceMonitoring : SelmelixComponent, IDisposable
{
    private bool disposed = false;
    private string culture = string.Empty;

    /// <summary>
    /// The panel currently shown; NONE means the plain device view.
    /// </summary>
    private DeviceActionEnum action = DeviceActionEnum.NONE;

    [Inject] public IBackButtonState BackButtonState { get; set; } = default!;

    [Parameter] public Customer Customer { get; set; } = new Models.Customer { };

    [Parameter] public DeviceDetail Detail { get; set; } = new DeviceDetail { };

    [Parameter] public DeviceEnergy EnergyFlow { get; set; } = new DeviceEnergy { };

    [Parameter] public Models.ConfigurationSubsystem.ConfigEnergyFlow EnergyFlowConfig { get; set; }
        = new Models.ConfigurationSubsystem.ConfigEnergyFlow();

    [Parameter] public Action GoToEvents { get; set; } = () => { };

    [Parameter] public string Id { get; set; } = string.Empty;

    [Parameter] public DateTime LastUpdate { get; set; }

    [Parameter] public DeviceTelemetryModel Telemetry { get; set; } = new DeviceTelemetryModel { };

    [Inject] public IDeviceService DeviceService { get; set; } = default!;

    [Inject] public IUserRoleStore DeviceUserRoleStore { get; set; } = default!;

    /// <summary>
    /// Both role checks look up the role for Id each time they are read, so they follow changes to
    /// Id.
    /// </summary>
    private bool IsDeviceAdmin => DeviceUserRoleStore.GetDeviceUserRole(Id).IsAdmin();

    private bool IsDeviceAdminContributor => DeviceUserRoleStore.GetDeviceUserRole(Id).IsContributorOrAdmin();

    /// <summary>
    /// Status is a string, so it is compared with the enum member's name.
    /// </summary>
    private bool isDeviceOffline => Detail.Status == DeviceStatus.Offline.ToString();

    protected override async Task OnInitializedAsync()
    {
        string? cultureResult = await JsRuntime.InvokeAsync<string>("blazorCulture.get");
        // A null result from JavaScript falls back to an empty culture.
        culture = cultureResult ?? string.Empty;
    }

    public void Dispose()
    {
        // Stops a second Dispose from resetting the back-button state again.
        if(disposed)
            return;

        ResetAction();

        disposed = true;
    }

    public void ShowComponentAction(DeviceActionEnum actionComponent)
    {
        action = actionComponent;

        // For example, passing NONE clears the flag and any other action sets it.
        BackButtonState.SetIsBackToDevice(actionComponent != DeviceActionEnum.NONE);

        StateHasChanged();
    }

    private bool EvAcPlugged()
    {       
        // A device with an AC power reading that is offline counts as unplugged.
        return EnergyFlow?.EvAcPower is not null && !isDeviceOffline;
    }

    private bool EvDcPlugged()
    {
        return EnergyFlow?.EvDcPower is not null && !isDeviceOffline;
    }

    private string CurrentPathCSS => ScreenType == ScreenType.Mobile ? "pl-2 last-update-badge path-component" : "pl-2 pt-2 last-update-badge";

    private void ResetAction()
    {
        action = DeviceActionEnum.NONE;
        BackButtonState.SetIsBackToDevice(false);
    }

    private async Task ForceRefreshAsync()
    {             
        // If Id is not a GUID, nothing happens and the cache is left alone.
        if (Guid.TryParse(Id, out var deviceGuid))
            {
                DataStoreService.Remove($"/deviceDetails/{Id}");
                Detail = await DeviceService.GetDeviceDetailsAsync(deviceGuid, culture);

                 StateHasChanged();
            }
    }
}
