/*
 * Mobile view of device details, shown only to authorised users inside MainLayout. After
 * rendering, it activates the panel named by Tab, unless Tab is null or "status".
 */
using Torrinix.AdminPortal.Shared.Components.Apps;
using Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;
using Torrinix.AdminPortal.Shared.Components.Status;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DeviceDetail;

[Authorize]
[Layout(typeof(MainLayout))]
public partial class DeviceDetailsMobile : DeviceDetailsBase
{
    MudTabs tabs = new();
    [Parameter] public Action ViewAllEvents { get; set; } = () => { };
    [Parameter] public EventCallback OnTariffUpdated { get; set; }
    
    /// <summary>
    /// firstRender is ignored, so each re-render activates the Tab panel again.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {
        if (Tab is not null and not "status")
        {
            tabs.ActivatePanel(Tab);
        }
    }
}
