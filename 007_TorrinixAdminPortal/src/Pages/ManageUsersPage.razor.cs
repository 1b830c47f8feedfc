/*
 * Lets an admin edit which users are assigned to the entity whose id is in the route, and the role
 * each one holds. Loading fills the working list either from the unsaved-edits cache or from a
 * deep copy of the current users, and keeps a map of their original roles. Each edit sets the
 * row's ItemState and rewrites the unsaved cache. SaveAsync reads those states and passes the work
 * to the abstract add/update and delete methods, and Dispose or Cancel clears the cache.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using WELVIVIK.Services.Models.Result;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.ManageUsers;
using MudBlazor;

namespace Torrinix.AdminPortal.Pages;

/// <summary>
/// Subclasses supply the role check and the service calls for fetching, batch-saving and deleting
/// users; the editing logic itself lives here.
/// </summary>
public abstract class ManageUsersPage : UserListBaseComponent, IDisposable
{
    #region Fields

    // (Templates)
    protected List<User> allUsers = new();
    protected MyAutoComplete<User> autoCompleteUser = new();

    // (UI)
    protected MyDataGrid<User> dataGrid = new();

    protected bool isEditing;

    /// <summary>
    /// Holds the flag from the latest render, so SelectedValueChanged can ignore role callbacks
    /// raised while the grid first draws.
    /// </summary>
    protected bool isFirstRender;
    protected bool isLoading = true;
    protected bool saving;

    // (Tools)
    private bool disposed;

    #endregion Fields

    #region Protected Methods

    /// <summary>
    /// Receives the original role map with the changed users keyed by id, so an implementation can
    /// tell a role change from a new assignment.
    /// </summary>
    protected abstract Task<ServiceResult> BatchAddOrUpdateUserAsync(Guid id, Dictionary<Guid, UserRole> originalUsers, Dictionary<Guid, Torrinix.AdminPortal.Models.User> modifiedUsers);

    protected abstract Task CheckUserRoleAsync();

    protected abstract Task<ServiceResult> DeleteUsersAsync(Guid id, IEnumerable<User> usersToDelete);

    protected abstract Task<List<User>> GetCurrentUsersAsync();

    protected async Task LoadDataAsync()
    {
        // Check User Role
        if (!IsAdmin())
        {
            NavManager.NavigateTo($"/{BaseUrl}/{Id}");
            Snackbar.Add(Loc["error.viewNotAuthorized"].ToString(), Severity.Error);
        }

        // Try Retrieving the data from the cache
        if (DataStoreService.TryGetValue($"/{BaseCacheKey}/{Id}/users/unsaved", out List<User> users))
        {
            // On a cache hit, the original roles are cached beside the edits, so restored rows are
            // still compared against the roles first loaded rather than the server's current ones.
            this.users = users;
            DataStoreService.TryGetValue($"/{BaseCacheKey}/{Id}/users/originalRolesById", out originalUsersRoles);
        }
        else
        {
            // Get current Users
            var _users = await GetCurrentUsersAsync();
            // The deep copy keeps grid edits out of the list the service returned.
            this.users = _users.DeepCopy();

            // Get Original Roles
            originalUsersRoles = string.IsNullOrEmpty(Id)
                ? new()
                : this.users.ToDictionary(u => u.Id, u => u.Role);
            // Stored so a later visit that reuses the unsaved list can also recover this baseline.
            DataStoreService.Update($"/{BaseCacheKey}/{Id}/users/originalRolesById", () => originalUsersRoles);
        }

        // Get All Users that can be Assigned, copied: the role picked for a user is written into
        // its object, and the service keeps the fetched list for other pages
        var allUsersTemp = await UserService.GetAllUsersAsync();
        allUsers = allUsersTemp.ToList().DeepCopy();

        ApplyFilters();

        // Runs the final state change through the component's dispatcher before re-rendering.
        await InvokeAsync(() =>
        {
            isLoading = false;
            // Opened by its address, no other page has ended the loading state the portal starts in.
            LoadingStateStore.SetLoadingState(false);
            StateHasChanged();
        });
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
        isFirstRender = firstRender;
    }

    protected override async Task OnInitializedAsync()
    {
        // Check if it is in to Edit mode
        isEditing = !NavManager.Uri.Contains("create");

        // Check ID
        if (Guid.TryParse(Id, out guidId))
        {
            // Check User Role and get Data
            await CheckUserRoleAsync();

            // Load Data
            await LoadDataAsync();
        }
        else
        {
            // Ivalid ID
            Snackbar.Add(Loc["error.badId"].ToString(), Severity.Error);
            RedirectToListPage();
        }
    }

    protected override void UpdateUnsavedCache()
    {
        DataStoreService.Update($"/{BaseCacheKey}/{Id}/users/unsaved", () => users);
    }

    #endregion Protected Methods

    #region Methods

    protected override void ApplyFilters()
    {
        // Replaces the working list with its filtered result, so rows the filter drops are gone
        // from users.
        users = filter.Filter(users).ToList();
    }

    protected void Delete(User user)
    {
        // Set user state to deleted or remove new user if not in saved data
        if (originalUsersRoles.TryGetValue(user.Id, out var role))
        {
            // Restores the saved role so a pending role edit is dropped; the row then only counts
            // as a deletion.
            user.Role = role;
            user.State = ItemState.Deleted;
        }
        else
        {
            // A user who was never saved has nothing to delete on the server, so the row is
            // removed outright.
            users.RemoveAll(u => u.Id == user.Id);
        }
        ApplyFilters();
        UpdateUnsavedCache();
    }

    protected List<User> GetUsersNotAdded()
    {
        // Users marked Deleted count as available again, so they can be picked back in through
        // SelectUserAsync.
        return allUsers.Where(a =>
            !users.Exists(b => a.Id == b.Id && (b.State != ItemState.Deleted))).ToList();
    }

    protected bool IsModified()
    {
        // In create mode this always reports true, whatever the row states are.
        return isEditing
            ? users.Exists(u => u.State == ItemState.Modified || u.State == ItemState.Added || u.State == ItemState.Deleted)
            : true;
    }

    public async Task SaveAsync()
    {
        // Vars
        saving = true;
        var taskList = new List<Task<ServiceResult>>();

        // Save logic
        try
        {
            // Add or Update
            if (users.Exists(u => u.State == ItemState.Modified || u.State == ItemState.Added))
            {
                // ToDictionary throws on a duplicate id; the catch below turns that into an error
                // snackbar.
                var modifiedUsers = users.FindAll(u => u.State == ItemState.Modified || u.State == ItemState.Added)
                    .ToDictionary(u => u.Id, u => u);
                // Both calls start before anything is awaited, so the add/update and the delete
                // run at the same time.
                taskList.Add(BatchAddOrUpdateUserAsync(guidId, originalUsersRoles, modifiedUsers));
            }

            // Delete
            if (users.Exists(u => u.State == ItemState.Deleted))
            {
                // The signed-in user's own id is left out, so a self-deletion is never sent.
                var usersToDelete = users.Where(u => u.State == ItemState.Deleted && u.Id != UserService.GetMyId());
                taskList.Add(DeleteUsersAsync(guidId, usersToDelete));
            }

            // Wait until all tasks complete
            var results = await Task.WhenAll(taskList);

            // Check for errors
            if (!Array.Exists(results, r => r.ErrorMessage != null))
            {
                // No Errors
                if (isEditing || BaseUrl == "supports")
                {
                    // Reached only when no result has an ErrorMessage; otherwise the page stays
                    // open and the unsaved cache is kept.
                    Snackbar.Add("Successfully saved changes.", Severity.Success);
                    CleanUnsavedCache();
                    NavManager.NavigateTo($"/{BaseUrl}/{guidId}");
                }
                else
                {
                    // In create mode the flow goes on to the devices step and the cache is not
                    // cleared.
                    NavManager.NavigateTo($"/{BaseUrl}/create/{guidId}/add/devices");
                }
            }
        }
        catch (Exception ex)
        {
            Snackbar.Add(ex.Message ?? "", Severity.Error);
        }
    }

    protected void SelectedValueChanged(User user, IEnumerable<UserRole> urs)
    {
        // Avoid unwanted modifications
        if (isEditing)
        {
            // Prevent Unwanted State Update when Switching Pages
            if (isLoading || isFirstRender)
            {
                // Only in edit mode, while loading or on the first render, is the callback
                // ignored.
                return;
            }
        }

        // Set user role
        user.Role = urs.ToCombinedUserRole();

        // User State
        if (user.State != ItemState.Added)
        {
            // Example: a user saved as role A, changed to B, shows Modified; changed back to A, it
            // returns to Unmodified. Added rows keep Added whatever role is picked.
            user.State = originalUsersRoles.TryGetValue(user.Id, out var role) && user.Role == role
                ? ItemState.Unmodified
                : ItemState.Modified;
        }

        // Validate
        dataGrid.Validator?.Validate();

        // Save
        UpdateUnsavedCache();
    }

    protected async Task SelectUserAsync(User user)
    {
        if (originalUsersRoles.TryGetValue(user.Id, out UserRole existingRole))
        {
            user.Role = existingRole;
            user.State = ItemState.Unmodified;
            // A previously saved user, even one marked Deleted, is removed and inserted again with
            // its original role. This moves it to the top and cancels the deletion.
            users.RemoveAll(u => u.Id == user.Id);
        }
        else
        {
            user.State = ItemState.Added;
        }
        users.Insert(0, user);

        // Toggles the autocomplete menu after the pick.
        await autoCompleteUser.ToggleMenuAsync();
        UpdateUnsavedCache();
    }

    #endregion Methods

    #region Navigation and Search

    protected void OnCancel()
    {
        CleanUnsavedCache();
        // Edits are dropped and the view returns to the entity page.
        NavManager.NavigateTo($"/{BaseUrl}/{guidId}");
    }

    protected IEnumerable<User> Search(string value, IEnumerable<User> src)
    {
        // Inputs shorter than three characters, such as "ab", return nothing.
        if (string.IsNullOrWhiteSpace(value) || value.Length < 3) return Enumerable.Empty<User>();

        // Split at space
        string[] words = value.Split(" ");

        // Search Input + Add Filter
        foreach (var word in words)
        {
            if (!string.IsNullOrEmpty(word))
            {
                // Each word adds its own filter, so "ann lee" matches only users whose normalized
                // info contains both words.
                src = src.Where(i => i.InfoNormalized.ContainsComplex(word));
            }
        }

        return src;
    }

    protected Func<string, CancellationToken, Task<IEnumerable<User>>> SearchFunc(IEnumerable<User> src)
    {
        // The lambda never awaits and ignores the token, so the search runs synchronously inside
        // the returned task.
        return async (value, token) => Search(value, src);
    }

    #endregion Navigation and Search

    #region IDISPOSE

    public virtual void Dispose()
    {
        if (disposed) return;

        // The cache is kept while the address is this entity's add-users page, so the edits
        // survive that step; any other address clears them.
        if (!NavManager.Uri.Contains($"{Id}/add/users"))
        {
            CleanUnsavedCache();
        }

        disposed = true;
    }

    #endregion IDISPOSE
}
