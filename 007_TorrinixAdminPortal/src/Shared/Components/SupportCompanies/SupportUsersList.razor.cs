/*
 * Adapts the inherited user-management component to support companies by setting its URL segment
 * and cache key prefix and sending role changes, deletions and cache clearing for the entity in
 * guidId to the injected support service. Admin rights come from a per-company flag in AppStorage.
 */
using AutoMapper;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Authentication;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.ManageUsers;
using Torrinix.AdminPortal.Services.Extensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Localization;
using MudBlazor;
using WELVIVIK.Services.Models.Result;
using Torrinix.AdminPortal.Services.SupportCompany;
using Torrinix.AdminPortal.Utils;

namespace Torrinix.AdminPortal.Shared.Components.SupportCompanies;

/// <summary>
/// User list for support company
/// </summary>
public partial class SupportUsersList: ManageDetailUsers
{
    protected override string BaseUrl { get; set; } = "supports";
    protected override string BaseCacheKey { get; set; } = "support";
    [Inject] private ISupportService SupportService { get; set; } = default!;

    protected override async Task<ServiceResult> AddOrRemoveUserRolesAsync(User user)
    {
        // Hands the service the inherited originalUsersRoles along with the edited user, so it
        // receives both the earlier and the new roles.
        return await SupportService.AddOrRemoveUserRolesAsync(guidId, originalUsersRoles, user);
    }

    protected override void CleanServerCache()
    {
        SupportService.CleanUsersCache(guidId);
    }

    protected override async Task<ServiceResult> DeleteUsersAsync(User user)
    {
        // The single user is wrapped in a collection because the service takes several.
        return await SupportService.DeleteUsersAsync(guidId, [user]);
    }

    protected override bool IsAdmin()
    {
        // Yields false when guidId has no entry, so an unlisted company counts as non-admin.
        return AppStorage.UserSupportIsAdmin.TryGetValue(guidId, out var isAdministrator) && isAdministrator;
    }
}
