/*
 * Base for user lists in which each row's roles can be edited, saved or reverted, and a user can
 * be deleted after a confirm dialog. Each row moves through ItemState values (View, Edit, Saving,
 * Deleting), and derived classes supply the two server calls. Two copies are kept in
 * DataStoreService under keys built from BaseCacheKey and Id. One is the unsaved Users list,
 * rewritten after each state change. The other is the original role per user id, reread after
 * every render and rewritten after a save or delete. SaveOrCancelAsync compares a row's role with
 * that original to choose between a server save and a plain exit from edit mode.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;
using WELVIVIK.Services.Models.Result;
using static Torrinix.AdminPortal.Services.Extensions.RoleExtensions;

namespace Torrinix.AdminPortal.Shared.Components.ManageUsers;

public abstract class ManageDetailUsers : UserListBaseComponent
{
    [Parameter]
    public List<User> Users { get; set; } = new();

    [Parameter]
    public bool IsLoading { get; set; }


    protected ConfirmDialogParameters deleteDialogParameters = new();
    protected DialogParameters dialogParameters = new();

    /// <summary>
    /// Implemented by derived classes to send the user's current Role to the server; this class
    /// reads only Successed on the result.
    /// </summary>
    protected abstract Task<ServiceResult> AddOrRemoveUserRolesAsync(User user);

    protected abstract Task<ServiceResult> DeleteUsersAsync(User user);

    /// <summary>
    /// Users is replaced by the filtered list, so a later call filters the already filtered set
    /// rather than the list first passed in.
    /// </summary>
    protected override void ApplyFilters()
    {
        Users = filter.Filter(Users).ToList();
    }

    protected bool CanCancel(User user)
    {
        // With no recorded original role this returns false, so SaveOrCancelAsync takes the save
        // path for such a user.
        if (!originalUsersRoles.TryGetValue(user.Id, out var originalRole))
        {
            return false;
        }

        return user.Role == originalRole;
    }

    /// <summary>
    /// Role is left as it is: SaveOrCancelAsync calls this only when Role already equals the
    /// original, so nothing needs restoring.
    /// </summary>
    protected void CancelEdit(User user)
    {
        user.State = ItemState.View;
        UpdateUnsavedCache();
    }

    protected bool CanSave(User user)
    {
        return user.Role is not UserRole.None;
    }

    protected void EditRoles(User user)
    {
        user.State = ItemState.Edit;
        UpdateUnsavedCache();
        
        StateHasChanged();
    }

    protected void InitialDialogParameters()
    {
        deleteDialogParameters = new()
        {
            Title = Loc["common.userList.deleteModal.title"],
            SubText1 = Loc["common.userList.deleteModal.subtitle"],
            SubText2 = Loc["common.confirmation"],
            ButtonAction = ButtonAction.Remove,
            ConfirmActionButtonText = Loc["common.button.remove"]
        };
    }

    protected override void OnParametersSet()
    {
        base.OnParametersSet();
        // Parsed before each render: a tab switch draws a new list with its users already loaded,
        // and IsAdmin reads guidId on that first render.
        Guid.TryParse(Id, out guidId);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        // The dialog texts are set only on the first render and only if Id parses as a GUID;
        // otherwise deleteDialogParameters keeps its empty defaults.
        if (Guid.TryParse(Id, out guidId) && firstRender)
        {
            InitialDialogParameters();
        }

        // Runs after every render, so originalUsersRoles follows whatever is stored under the
        // shared key.
        InitOriginalUsersRoles();
    }

    protected async Task OpenComfirmDialogAsync(User user)
    {
        // The delete texts reach ConfirmDeleteDialog as one parameter named DialogParameters,
        // which already carries the title, so an empty title is passed below.
        dialogParameters.Add("DialogParameters", deleteDialogParameters);

        var dialog = await DialogService.ShowAsync<ConfirmDeleteDialog>(string.Empty, dialogParameters, ConfirmDialogOption);
        var result = await dialog.Result;

        // A null result or a cancelled dialog leaves the user untouched.
        if (result is not null && !result.Canceled)
        {
            await DeleteUserAsync(user);
        }
    }

    protected async Task SaveOrCancelAsync(User user)
    {
        // Example: the original role is X and the user selects X again; CanCancel is true, so the
        // row returns to View without a server call.
        if (CanCancel(user))
        {
            CancelEdit(user);
            return;
        }

        await SaveRolesAsync(user);
    }

    protected void SelectedValueChanged(User user, IEnumerable<UserRole> urs)
    {
        user.State = ItemState.Edit;
        // The Edit state and the new role are set on every selection change, and the unsaved cache
        // records them at once.
        user.Role = urs.ToCombinedUserRole();

        UpdateUnsavedCache();
    }

    private async Task DeleteUserAsync(User user)
    {
        try
        {
            user.State = ItemState.Deleting;
            StateHasChanged();

            // Pending role edits are dropped before deletion: the row is reset to its original
            // role and the cache is rewritten, so the stored unsaved list does not keep the edited
            // role.
            user.Role = originalUsersRoles[user.Id];
            UpdateUnsavedCache();

            var result = await DeleteUsersAsync(user);
            if (result.Successed)
            {
                EventbusService.Publish(new InfoEvent()
                {
                    Message = Loc[$"groups.groupInfo.deleteSuccessful"].Format(user.DisplayName),
                    SendToAppInsights = false
                });

                // On success the user leaves both the visible list and the original-role map, and
                // both stored copies are rewritten.
                Users.Remove(user);
                UpdateUnsavedCache();

                originalUsersRoles.Remove(user.Id);
                UpdateCachedOriginalUserRole();
            }
            else
            {
                user.State = ItemState.View;
                UpdateUnsavedCache();
            }
        }
        catch (Exception e)
        {
            EventbusService.Publish(new ErrorEvent { Ex = new(e.Message) });
        }
    }

    private void InitOriginalUsersRoles()
    {
        DataStoreService.TryGetValue(key: $"/{BaseCacheKey}/{Id}/users/originalRolesById", out originalUsersRoles);
    }


    private async Task SaveRolesAsync(User user)
    {
        user.State = ItemState.Saving;
        try
        {
            var result = await AddOrRemoveUserRolesAsync(user);
            if (!result.Successed)
            {
                return;
            }

            EventbusService.Publish(new InfoEvent()
            {
                Message = Loc["groups.groupInfo.updateUsersSucessful"].Format(user.DisplayName),
                SendToAppInsights = false
            });

            ApplyFilters();

            user.State = ItemState.View;

            // The saved role becomes the new original, so a later SaveOrCancelAsync with no
            // further change cancels instead of saving again.
            originalUsersRoles[user.Id] = user.Role;
            UpdateUnsavedCache();

            UpdateCachedOriginalUserRole();
        }
        catch (Exception ex)
        {
            Snackbar.Add(ex.Message, Severity.Error);
            // On an exception the row goes back to Edit so the user can retry or change the
            // selection.
            user.State = ItemState.Edit;
        }
    }

    private void UpdateCachedOriginalUserRole()
    {
        DataStoreService.Update($"/{BaseCacheKey}/{Id}/users/originalRolesById", () => originalUsersRoles);
    }

    protected override void UpdateUnsavedCache()
    {
        // Hands the store a factory that returns the current Users list; this key differs from the
        // original-role key only in its last segment.
        DataStoreService.Update($"/{BaseCacheKey}/{Id}/users/unsaved", () => Users);
    }
}
