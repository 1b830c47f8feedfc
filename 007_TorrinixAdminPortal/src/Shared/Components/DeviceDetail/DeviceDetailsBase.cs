/*
 * Shared base for the device detail views: it holds the parameters a parent passes in, such as
 * customer, device data, energy, telemetry and tab selection, and it handles the back button.
 * BackClickHandler reads the injected back-button state. If that state says back leads to the
 * device, it resets the status tab; otherwise it raises NavigateToDevices so the parent can
 * navigate.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Shared.Components.Status;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DeviceDetail;

public abstract class DeviceDetailsBase : SelmelixComponent
{
	#region Parameters

	[Parameter] public Customer Customer { get; set; } = new();
	[Parameter] public Torrinix.AdminPortal.Models.DeviceDetail Detail { get; set; } = new();
	[Parameter] public DeviceEnergy EnergyFlow { get; set; } = new();
	[Parameter] public string Id { get; set; } = string.Empty;
	[Parameter] public DateTime LastUpdate { get; set; }
	[Parameter] public EventCallback NavigateToDevices { get; set; }
	/// <summary>
	/// Defaults to "status"; the derived views only activate a panel when Tab holds some other
	/// value.
	/// </summary>
	[Parameter] public string Tab { get; set; } = "status";
	[Parameter] public DeviceTelemetryModel Telemetry { get; set; } = new();
	[Parameter] public Action<int> TabChanged { get; set; } 
	[Parameter] public string[]? TabIds { get; set; }
  [Parameter] public int TabIndex { get; set; }
  [Parameter] public ConfigEnergyFlow EnergyFlowConfig { get; set; } = new();

    #endregion

	/// <summary>
	/// Must reference a StatusTab before a back click that takes the back-to-device branch;
	/// otherwise ResetAction is called on null and throws.
	/// </summary>
	public StatusTab StatusTabComponent;

    [Inject] protected IBackButtonState BackButtonState { get; set; }

    public void BackClickHandler()
    {
        if (BackButtonState.IsBackToDevice)
        {
            StatusTabComponent.ResetAction();
        }
        else
        {
            NavigateToDevices.InvokeAsync();
        }
    }
}
