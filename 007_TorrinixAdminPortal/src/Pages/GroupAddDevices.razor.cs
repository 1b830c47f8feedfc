/*
 * A routed, authorized Blazor page that specialises the shared device-management page for groups,
 * reachable at both the group-creation URL and the existing-group URL, with the route's Id
 * parameter bound to the page. Each override forwards to the injected group service, passing
 * guidId, so adding, removing, listing and default-group checks all act on the group named by the
 * route. The two string overrides give the base page a group-specific cache key and URL segment.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Pages;

[Layout(typeof(MainLayout))]
[Authorize]
[Route("/groups/create/{Id}/add/devices")]
[Route($"/groups/{{Id}}/add/devices")]
public partial class GroupAddDevices : ManageDevicesPage
{
    /// <summary>
    /// Inline SVG path markup held as a constant.
    /// </summary>
    private const string BackArrowPath = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.41 7.41L14 6l-6 6 6 6 1.41-1.41L10.83 12z\"/>";

    /// <summary>
    /// A complete SVG document built by concatenating literals; the quoted escape sequences produce
    /// CRLF line breaks in the resulting string.
    /// </summary>
    private const string SearchIcon = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"24px\" height=\"24px\" viewBox=\"0 0 24 24\" version=\"1.1\">\r\n<g id=\"surface1\">\r\n"
        + "<path style=\" stroke:none;fill-rule:evenodd;fill:rgb(31.372549%,38.039216%,46.27451%);fill-opacity:1;\" d=\"M 9 3 C 7.410156 3 5.882812 3.632812 4.757812 4.757812 C 3.632812 5.882812 3 7.410156 3 9 C 3 10.589844 3.632812 12.117188 4.757812 13.242188 C 5.882812 14.367188 7.410156 15 9 15 C 10.589844 15 12.117188 14.367188 13.242188 13.242188 C 14.367188 12.117188 15 10.589844 15 9 C 15 7.410156 14.367188 5.882812 13.242188 4.757812 C 12.117188 3.632812 10.589844 3 9 3 Z "
        + "M 0 9 C 0 7.582031 0.332031 6.1875 0.976562 4.921875 C 1.617188 3.660156 2.546875 2.566406 3.691406 1.730469 C 4.835938 0.894531 6.160156 0.34375 7.558594 0.113281 C 8.957031 -0.113281 10.386719 -0.0078125 11.738281 0.425781 C 13.085938 0.855469 14.316406 1.597656 15.324219 2.59375 C 16.332031 3.589844 17.089844 4.808594 17.539062 6.152344 C 17.984375 7.496094 18.109375 8.925781 17.902344 10.328125 C 17.691406 11.726562 17.15625 13.058594 16.335938 14.214844 "
        + "L 23.558594 21.4375 C 23.832031 21.722656 23.984375 22.101562 23.980469 22.496094 C 23.976562 22.886719 23.820312 23.265625 23.542969 23.542969 C 23.265625 23.820312 22.886719 23.976562 22.496094 23.980469 C 22.101562 23.984375 21.722656 23.832031 21.441406 23.558594 "
        + "L 14.214844 16.335938 C 12.867188 17.292969 11.285156 17.863281 9.636719 17.980469 C 7.988281 18.097656 6.339844 17.757812 4.871094 17 C 3.402344 16.242188 2.171875 15.09375 1.3125 13.683594 C 0.453125 12.273438 0 10.652344 0 9 Z M 0 9 \"/>\r\n</g>\r\n</svg>\r\n";

    /// <summary>
    /// Standalone SVG markup kept as a single literal.
    /// </summary>
    private const string Reset = "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

    /// <summary>
    /// Supplied by Blazor dependency injection; the null-forgiving initializer only silences the
    /// nullability warning until injection assigns it.
    /// </summary>
    [Inject]
    private IGroupService GroupService { get; set; } = null!;

    /// <summary>
    /// Overrides the base page's cache key with a group-specific value.
    /// </summary>
    protected override string BaseCacheKey { get; set; } = "group";

    /// <summary>
    /// Route segment the base page uses for group URLs.
    /// </summary>
    protected override string BaseUrl { get; set; } = "groups";

    protected override async Task<ServiceResult> AddDevicesAsync(List<Guid> newAddedDevices)
    {
        // Sends the whole list in one call and returns the service's result unchanged to the base
        // page.
        return await GroupService.AddDevicesAsync(guidId, newAddedDevices);
    }

    protected override async Task<bool> CheckIsDefaultAsync()
    {
        // Group-specific default check for the group identified by guidId.
        return await GroupService.CheckIsDefaultGroupAsync(guidId);
    }

    protected override async Task CheckUserRoleAsync()
    {
        // The roles returned by this call are discarded, so this override only awaits its
        // completion.
        await AuthenticationService.GetMyGroupRolesAsync();
    }

    protected override async Task<IEnumerable<Device>> GetCurrentDevicesAsync()
    {
        // With no Id, the target-typed new() becomes an empty HashSet<Device>; otherwise the
        // fetched devices go into a HashSet, which drops duplicates by Device equality.
        return string.IsNullOrEmpty(Id) ? new() : (await GroupService.GetDevicesAsync(guidId)).ToHashSet();
    }

    protected override bool IsAdmin()
    {
        // Checks the stored group roles, so the answer depends on what AppStorage currently holds.
        return guidId.IsGroupOrSupportAdmin(AppStorage.UserGroupRoles);
    }

    protected override async Task<ServiceResult> RemoveDevicesAsync(List<Guid> newRemovedDevices)
    {
        // Mirrors the add path, returning the service result as is.
        return await GroupService.RemoveDevicesAsync(guidId, newRemovedDevices);
    }
}
