/*
 * Supplies the group-specific data calls that the shared ManageDevicesPage base class uses to
 * list, add and remove a group's devices. The route that matched decides where the current device
 * list comes from: a SupportId route reads through the support service, a GroupId route reads
 * through the globalconnect group service, and otherwise the group service is used. Adding and
 * removing devices always goes through the group service by guidId, whatever the route.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Shared.Utils;
using Torrinix.AdminPortal.Groups.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using MudBlazor;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Services.SupportCompany;
using Torrinix.AdminPortal.Globalconnect.Services;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Pages;

[Authorize]
[Layout(typeof(Torrinix.AdminPortal.Shared.MainLayout))]
[Route("/devices/create/{Id}/add/devices")]
[Route("/devices/{Id}/add/devices")]
[Route("/globalconnects/{GroupId}/groups/{Id}/add/devices")]
[Route("/globalconnects/groups/create/{Id}/add/devices")]
[Route("/globalconnects/groups/{Id}/add/devices")]
[Route("/supports/{SupportId}/groups/{Id}/add/devices")]
public partial class GroupAddDevices : ManageDevicesPage
{

    [Inject] private IGroupService groupService { get; set; }
    [Inject] private ISupportService supportService { get; set; }
    [Inject] private IGlobalconnectGroupService globalconnectGroupService { get; set; }

    protected override string BaseUrl { get; set; } = "devices";
    protected override string BaseCacheKey { get; set; } = "group";

    /// <summary>
    /// Adds go to the group service keyed by guidId even when the page was reached through a
    /// support or globalconnect route.
    /// </summary>
    protected override Task<ServiceResult> AddDevicesAsync(List<Guid> newAddedDevices) => groupService.AddDevicesAsync(guidId, newAddedDevices);

    protected override async Task<bool> CheckIsDefaultAsync()
    {
        // On support or globalconnect routes the group is never reported as default; only plain
        // group routes ask the service.
        if (!string.IsNullOrEmpty(SupportId))
        {
            return false;
        }
        else if (!string.IsNullOrEmpty(GroupId))
        {
            return false;
        }

        return await groupService.CheckIsDefaultGroupAsync(guidId);
    }

    protected override async Task<IEnumerable<Device>> GetCurrentDevicesAsync()
    {
        // With no Id there is nothing to fetch, so loading is ended here and an empty set is
        // returned without any service call.
        if (string.IsNullOrEmpty(Id))
        {
            isLoading = false;
            return new HashSet<Device>();
        }

        List<Device> result = new();
        if (!string.IsNullOrEmpty(SupportId))
        {
            // A null reply from any of the three services becomes an empty list, so the final
            // ToHashSet never sees null.
            result = await supportService.GetGroupDevicesAsync(guidSupportId, guidId) ?? new();
        }
        else if (!string.IsNullOrEmpty(GroupId))
        {
            result = await globalconnectGroupService.GetDevicesInGroupAsync(guidGroupId, guidId) ?? new();
        }
        else
        {
            result = await groupService.GetDevicesAsync(guidId) ?? new();
        }

        // Converting to a set drops duplicates according to Device's equality.
        return result.ToHashSet();
    }

    /// <summary>
    /// Access defaults to admin: a missing cache entry gives true, an entry of false gives true,
    /// and only an entry of true (viewer) gives false.
    /// </summary>
    protected override bool IsAdmin() => !AppStorage.UserGroupIsViewer.TryGetValue(guidId, out var result) || !result;
    protected override Task<ServiceResult> RemoveDevicesAsync(List<Guid> newRemovedDevices) => groupService.RemoveDevicesAsync(guidId, newRemovedDevices);

    protected override async Task CheckUserRoleAsync()
    {
        // The returned role is discarded; only the call's side effects matter here.
        await groupService.GetMyGroupUserRoleAsync(guidId);
    }
}
