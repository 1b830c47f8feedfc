/*
 * Page at /dtcontrol that renders the devices component and, while it is alive, listens for role
 * changes so that a user who is no longer an application admin is warned and sent back to
 * /devices.
 */
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Devices;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Pages;

[Authorize]
[Layout(typeof(MainLayout))]
[Route("/dtcontrol")]
public class DTControl : SelmelixComponent, IDisposable
{
    protected override void OnInitialized()
    {
        UserRoleStore.OnUserApplicationRolesChanged += CheckApplicationUserRole;
    }

    /// <summary>
    /// Unsubscribing here pairs with OnInitialized, so the handler stops running once the page is
    /// disposed.
    /// </summary>
    public void Dispose()
    {
        UserRoleStore.OnUserApplicationRolesChanged -= CheckApplicationUserRole;
    }

    private void CheckApplicationUserRole()
    {
        // This runs only when roles change, not on first load.
        if (!IsApplicationAdmin)
        {
            ReturnToDevices();
        }
    }

    private void ReturnToDevices()
    {
        Snackbar.Add((MarkupString)Loc["error.viewNotAuthorized"].ToString(), Severity.Warning);
        // Passing true forces a full page reload instead of client-side navigation.
        NavManager.NavigateTo("/devices", true);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DevicesComponent>(0);
        builder.CloseComponent();
    }
}
