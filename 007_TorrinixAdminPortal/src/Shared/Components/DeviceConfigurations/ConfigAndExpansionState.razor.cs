/*
 * Code-behind for a Razor component that takes three parameters: a ConfigState, a flag for whether
 * it is the main state, and an open flag.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;

namespace Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;

public partial class ConfigAndExpansionState : ComponentBase
{
    [Parameter]
    public ConfigState State {  get; set; }
    [Parameter]
    public bool IsMainState { get; set; }
    [Parameter]
    public bool IsOpen { get; set; }
}
