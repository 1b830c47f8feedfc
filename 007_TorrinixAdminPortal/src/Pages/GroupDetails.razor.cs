using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Shared.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Pages;

[Authorize]
[Layout(typeof(Torrinix.AdminPortal.Shared.MainLayout))]
[Route("/groups/{GroupId}")]
[Route("/groups/{GroupId}/{Tab}")]
public sealed partial class GroupDetails : SelmelixComponent, IDisposable
{
    private IEnumerable<Device> devices = Enumerable.Empty<Device>();
    private Group group = new();
    private Guid groupGuid = Guid.Empty;
    private User owner = new();

    private bool disposed;

    private string[] TabIds = ["users", "devices"];

    private List<User> users = [];

    [Parameter]
    public string GroupId
    {
        get; set;
    }

    [Inject]
    private IGroupService GroupService { get; set; }

    [Parameter]
    public string Tab
    {
        get; set;
    } = "users";

    public void Dispose()
    {
        if (disposed)
            return;
        // Leaving for any route outside this group drops the unsaved user edits; switching tabs
        // keeps the URL under /groups/{GroupId}, so edits survive.
        if (!NavManager.Uri.Contains($"/groups/{GroupId}"))
            DataStoreService.Remove($"/group/{GroupId}/users/unsaved");
        disposed = true;
    }

    public void TabChanged(int index)
    {
        // index must be 0 or 1, matching the two MudTabPanel entries in TabIds order.
        Tab = TabIds[index];
        NavManager.NavigateTo($"/groups/{GroupId}/{Tab}");
    }

    protected override async Task OnParametersSetAsync()
    {
        // The group loads when the page opens and when its address names another group, not on a change of tab.
        if (Guid.TryParse(GroupId, out var id) && id == groupGuid)
            return;
        // A non-GUID id redirects before any service call or loading state is set.
        if (!Guid.TryParse(GroupId, out groupGuid))
        {
            ReturnToGroups();
            return;
        }
        LoadingStateStore.SetLoadingState(true);
        // The owner lookup needs group.OwnerId, so it runs only after the group loads; users,
        // devices and the caller's group roles (which the card's and the list's actions read) load in parallel.
        var initState = new List<Task>
        {
            //wait for group to be initialized to continue with owner
            InitializeGroupDetails().ContinueWith(task => InitializeOwnerAsync(), TaskScheduler.Default).Unwrap(),
            InitializeUserListAsync(),
            InitializeDeviceListAsync(),
            AuthenticationService.GetMyGroupRolesAsync()
        };
        await Task.WhenAll(initState);
        LoadingStateStore.SetLoadingState(false);
    }

    private async Task InitializeDeviceListAsync()
    {
        devices = await GroupService.GetDevicesAsync(groupGuid);
    }

    private async Task InitializeGroupDetails()
    {
        group = await GroupService.GetGroupAsync(groupGuid);
        // An empty Id is treated like a missing group and sends the user back to the list.
        if (group == null || group.Id == Guid.Empty)
        {
            ReturnToGroups();
        }
    }

    private async Task InitializeOwnerAsync()
    {
        owner = await UserService.GetUserAsync(group.OwnerId);
    }

    private async Task InitializeUserListAsync()
    {
        // Unsaved edits from a previous visit replace the server list and leave the stored
        // original roles untouched.
        if (DataStoreService.TryGetValue($"/group/{GroupId}/users/unsaved", out List<User> d))
        {
            users = d;
            return; //userlist is being edited and not saved yet, use this list instead;
        }

        var result = await GroupService.GetUsersByGroupIdAsync(groupGuid);
        // A deep copy keeps edits from changing the service's returned objects.
        this.users = result.ToList().DeepCopy();
        var originalUsersRoles = string.IsNullOrEmpty(GroupId) ? [] : users.ToDictionary(u => u.Id, u => u.Role);
        // Original roles keyed by user id, e.g. {id1: Admin}, let later code compare edited roles
        // against this baseline.
        DataStoreService.Update($"/group/{GroupId}/users/originalRolesById", () => originalUsersRoles);
    }

    private void ReturnToGroups()
    {
        Snackbar.Add((MarkupString)Loc["group.warning"].ToString(), Severity.Warning);
        NavManager.NavigateTo("/groups");
    }
}
