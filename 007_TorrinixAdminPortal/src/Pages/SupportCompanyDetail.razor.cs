/*
 * Code-behind for a support company's detail page, reached with a company id and an optional tab.
 * Initialization parses the id, then loads the company, its users and its devices concurrently
 * while the loading flag is set. An unparsable id or a missing company shows a warning and returns
 * to the list. Users come from an unsaved draft in DataStoreService when one exists; otherwise
 * they are loaded from the service and their original roles are recorded. On dispose the draft is
 * discarded unless the browser is still on this company's pages.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.SupportCompany;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Pages;

[Authorize]
[Route("/supports/{SupportCompanyId}")]
[Route("/supports/{SupportCompanyId}/{Tab}")]
[Layout(typeof(MainLayout))]
public partial class SupportCompanyDetail : SelmelixComponent, IDisposable
{
    [Parameter]
    public string SupportCompanyId { get; set; } = null!;

    [Parameter]
    public string Tab { get; set; } = "users";

    [Inject]
    protected ISupportService SupportService { get; set; } = default!;

    private SupportCompany company = new();
    private IEnumerable<Device?> devices = [];

    private bool disposed;

    private string[] tabIds =
    [
        "users",
        "devices"
    ];

    private List<User> users = [];
    private bool isAdmin;
    private bool IsDefaultSupport => company.IsDefault;
    private Guid supportId;

    public virtual void Dispose()
    {
        if (disposed)
        {
            return;
        }

        // By dispose time the URI is the destination, so switching from /users to /devices keeps
        // the draft, while leaving the company removes it.
        if (!NavManager.Uri.Contains($"/supports/{SupportCompanyId}"))
        {
            DataStoreService.Remove($"/support/{SupportCompanyId}/users/unsaved");
        }

        disposed = true;
    }

    public void TabChanged(int index)
    {
        // Index 0 maps to "users" and 1 to "devices"; any other index throws
        // IndexOutOfRangeException.
        Tab = tabIds[index];
        NavManager.NavigateTo($"/supports/{supportId}/{Tab}");
    }

    protected override async Task OnInitializedAsync()
    {
        if (!Guid.TryParse(SupportCompanyId, out supportId))
        {
            ReturnToSupportCompanies();
            return;
        }

        LoadingStateStore.SetLoadingState(true);
        // All three loads use supportId, so the id must be parsed first. The loading flag is
        // cleared only after all of them complete.
        await Task.WhenAll(
        [
            InitializeSupportDetails(),
            InitializeSupportUsersAsync(),
            InitializeDeviceListAsync(),
        ]);
        LoadingStateStore.SetLoadingState(false);
    }

    private async Task InitializeDeviceListAsync()
    {
        devices = await SupportService.GetDevicesAsync(supportId);
    }

    private async Task InitializeSupportDetails()
    {
        company = await SupportService.GetSupportAsync(supportId);
        // A null result and an empty Guid are both treated as a company that does not exist.
        if (company is null || company.Id == Guid.Empty)
        {
            ReturnToSupportCompanies();
        }
    }

    private async Task InitializeSupportUsersAsync()
    {
        await InitializeUserListAsync();
        // The admin flag depends on the users just loaded, and it is cached per support id in
        // AppStorage.
        isAdmin = UserService.CheckIsAdmin(users);
        AppStorage.UserSupportIsAdmin[supportId] = isAdmin;
    }

    private async Task InitializeUserListAsync()
    {
        // An unsaved draft from an earlier visit takes precedence over the server list and the
        // original roles already stored.
        if (!DataStoreService.TryGetValue($"/support/{SupportCompanyId}/users/unsaved", out List<User>? tempUsers))
        {
            var users = await SupportService.GetUsersBySupportIdAsync(supportId);
            this.users = users.ToList().DeepCopy();
            // Maps each user id to its role as loaded; ToDictionary throws if two users share an
            // id.
            var originalUsersRoles = string.IsNullOrEmpty(SupportCompanyId)
                ? new Dictionary<Guid, UserRole>()
                : this.users.ToDictionary(u => u.Id, u => u.Role);

            DataStoreService.Update($"/support/{SupportCompanyId}/users/originalRolesById", () => originalUsersRoles);
            return;
        }

        users = tempUsers;
    }

    private void ReturnToSupportCompanies()
    {
        Snackbar.Add((MarkupString)Loc["support.warning"].ToString(), MudBlazor.Severity.Warning);
        NavManager.NavigateTo("/supports");
    }
}
