/*
 * Tablet layout of the device details page, shown only to authorized users; after its first render
 * it switches to the tab named by Tab, unless that is "status".
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Shared.Components.Status;
using Torrinix.AdminPortal.Shared.Components.Apps;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DeviceDetail;

[Authorize]
[Layout(typeof(MainLayout))]
public partial class DeviceDetailsTablet : DeviceDetailsBase
{
    [Parameter]
    public Action ViewAllEvents { get; set; } = () => { };
    [Parameter]
    public EventCallback OnTariffUpdated { get; set; }

    protected override void OnAfterRender(bool firstRender)
    {
        if(firstRender && Tab != null && Tab != "status")
        {
            // Array.IndexOf gives -1 when Tab is not in TabIds, and that -1 is passed to
            // TabChanged unchanged.
            TabIndex = Array.IndexOf(TabIds, Tab);
            TabChanged(TabIndex);
        }
    }
}
