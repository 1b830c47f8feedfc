/*
 * Serves one page for both creating and editing a group, choosing the mode by whether the current
 * address contains "edit". Initialization checks the route id and the signed-in user, then either
 * restores an unsaved draft from DataStoreService or loads the group and stores a deep-copied
 * snapshot as the original. A PropertyChanged handler, attached only after the group instance is
 * chosen, writes every edit back as the draft. Saving is allowed only when the name and
 * description are non-blank, pass validation and differ from the original; a create continues to
 * the add-users step, and an update returns to the group's page.
 */
#pragma warning disable CA1822
namespace Torrinix.AdminPortal.Pages;

using Group = Torrinix.AdminPortal.Models.Group;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Groups;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;

[Authorize]
[Layout(typeof(MainLayout))]
[Route("/groups/create")]
[Route("/groups/edit/{GroupId}")]
public sealed partial class CreateGroup : SelmelixComponent, IDisposable
{
    private static string patternName = @"^[A-Za-z0-9\s-_.]*$";
    private Group group = new();
    private Guid guidGroup = Guid.Empty;
    private Boolean hasUnsaved;
    private Boolean isSaving;
    private User? me = new();
    private String nameError = string.Empty;
    private String descriptionError = string.Empty;
    private Boolean nameIsGood = true;
    private Boolean descriptionIsGood = true;
    /// <summary>
    /// Baseline that CanSave compares against; in create mode it stays a blank Group unless a
    /// cached original was restored.
    /// </summary>
    private Group orignalGroupInfo = new();
    private String ownerName = string.Empty;
    private Group unSavedGroup = new();

    [Parameter]
    public String GroupId { get; set; } = string.Empty;

    [Inject]
    private IGroupService GroupService { get; set; } = null!;

    /// <summary>
    /// Example: in edit mode with no changes, Equals(group, orignalGroupInfo) is true, so the
    /// button stays disabled until a field differs.
    /// </summary>
    private Boolean CanSave =>
        !String.IsNullOrWhiteSpace(group.Name) &&
        !String.IsNullOrWhiteSpace(group.Description) &&
        !DataExtensions.Equals(group, orignalGroupInfo) && this.nameIsGood && this.descriptionIsGood;

    private Boolean disposed;

    protected override async Task OnInitializedAsync()
    {
        // TryParse leaves guidGroup as Guid.Empty on failure; the parsed id is what
        // InitializeEditGroupAsync later fetches.
        if (this.NavManager.Uri.Contains("edit") && !Guid.TryParse(this.GroupId, out this.guidGroup))
        {
            this.Snackbar.Add($"{this.GroupId} is not a valid Id.", Severity.Warning);
            this.NavigateToGroups();
        }
        this.me = await this.UserService.GetMyDetailsAsync().ConfigureAwait(false);
        // An empty Id from GetMyDetailsAsync is treated as no authorized user.
        if (this.me.Id == Guid.Empty)
        {
            this.Snackbar.Add((MarkupString)this.Loc["error.viewNotAuthorized"].ToString(), Severity.Error);
            this.NavigateToGroups();
        }
        await InitializeDataAsync();
        // Opened by its address, no other page has ended the loading state the portal starts in.
        this.LoadingStateStore.SetLoadingState(false);
        // Subscribing here, after InitializeDataAsync may have swapped in the draft or loaded
        // group, puts the handler on the instance the form actually edits.
        this.group.PropertyChanged += this.OnPropertyChanged;
        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Based on GroupId, whereas initialization and Dispose test the address text.
    /// </summary>
    private Boolean IsEditing => !String.IsNullOrEmpty(this.GroupId);

    public void Dispose()
    {
        if (this.disposed)
        {
            return;
        }
        // Only once the address has left both create and edit routes is the draft dropped, so a
        // draft survives while the user stays on these routes.
        if (!this.NavManager.Uri.Contains("edit") && !this.NavManager.Uri.Contains("create"))
        {
            this.DataStoreService.Remove($"/group/{this.GroupId}/unsaved");
            this.group.PropertyChanged -= this.OnPropertyChanged;
        }

        this.disposed = true;
    }

    private void CancelCreate()
    {
        this.NavigateToGroups();
    }

    private void CancelEdit()
    {
        // Without a group id there is no group page to return to, so nothing happens.
        if (String.IsNullOrEmpty(this.GroupId))
        {
            return;
        }
        this.NavManager.NavigateTo("/groups/" + this.GroupId);
    }

    private void CheckCache()
    {
        this.hasUnsaved =
            this.DataStoreService.TryGetValue($"/group/{this.GroupId}/unsaved",
                out this.unSavedGroup);
        // The original is loaded only alongside a draft, so a restored draft is still compared
        // against its real starting values.
        if (this.hasUnsaved)
        {
            this.DataStoreService.TryGetValue($"/group/{this.GroupId}/original",
                out this.orignalGroupInfo);
        }
    }

    private void CheckFormInput()
    {
        // The pattern allows letters, digits, whitespace and the listed symbols; "Team 1" passes,
        // "Team#1" fails, and an empty name matches because of the star. A match exceeding 100 ms
        // throws RegexMatchTimeoutException.
        this.nameIsGood = Regex.IsMatch(this.group.Name, patternName, RegexOptions.None, TimeSpan.FromMilliseconds(100));
        this.nameError = this.nameIsGood ? string.Empty : this.Loc["groupNameFormatError"];
        this.descriptionIsGood = !this.group.Description.HasMaliciousContent();
        this.descriptionError = this.descriptionIsGood ? string.Empty : this.Loc["groupDescriptionError"];
    }

    private async Task CreateGroupAsync()
    {
        this.CheckFormInput();
        if (this.nameIsGood == false || this.descriptionIsGood == false)
        {
            return;
        }
        this.isSaving = true;
        // Item1 is the new group id or Guid.Empty; Item2 reports whether the name was acceptable.
        Tuple<Guid, Boolean> result = await this.GroupService.AddGroupAsync(group).ConfigureAwait(false);
        if (result.Item1 != Guid.Empty)
        {
            this.Snackbar.Add((MarkupString)$"{this.group.Name} {this.Loc["common.createdSuccessful"]}", Severity.Success);
            // In create mode GroupId is empty, so this is the "/group//unsaved" key the draft was
            // written under.
            this.DataStoreService.Remove($"/group/{this.GroupId}/unsaved");

            // Records the caller as Owner of the new group so later pages see that role without
            // reloading.
            AppStorage.UserGroupRoles[result.Item1] = UserRole.Owner;

            this.NavManager.NavigateTo($"/groups/create/{result.Item1}/add/users");
        }
        else
        {
            // A failed create with Item2 false is shown as a name-uniqueness error.
            this.nameIsGood = result.Item2;
            if (this.nameIsGood == false)
            {
                this.nameError = this.Loc["mustBeUnique"];
            }
        }
        this.isSaving = false;
    }

    private async Task InitializeDataAsync()
    {
        this.CheckCache();
        if (this.NavManager.Uri.Contains("edit"))
        {
            await InitializeEditGroupAsync();
        }
        else
        {
            InitializeCreateGroup();
        }
    }

    private void InitializeCreateGroup()
    {
        if (this.hasUnsaved)
        {
            this.group = this.unSavedGroup;
        }
        //Creating a group through here will always have the local user as the owner.
        this.ownerName = string.IsNullOrEmpty(this.me.DisplayName) ? this.me.Email : this.me.DisplayName;
    }

    private async Task InitializeEditGroupAsync()
    {
        Group groupToEdit = await GroupService.GetGroupAsync(this.guidGroup);
        // An empty Id means no such group, so the user is warned and sent back to the list.
        if (groupToEdit.Id == Guid.Empty)
        {
            this.ReturnToGroups();
            return;
        }
        this.group = this.hasUnsaved ? this.unSavedGroup : groupToEdit;
        if (!this.hasUnsaved)
        {
            // The deep copy keeps later edits to group from changing the baseline.
            this.orignalGroupInfo = this.group.DeepCopy();
            this.DataStoreService.Update($"/group/{this.GroupId}/original",
                () => this.orignalGroupInfo);
        }
        await this.InitializeOwnerDetailsAsync(this.group.OwnerId);
        await this.InvokeAsync(() =>
        {
            this.StateHasChanged();
        });
    }

    private async Task InitializeOwnerDetailsAsync(Guid groupOwnerId)
    {
        User owner = await this.UserService.GetUserAsync(groupOwnerId);
        this.ownerName = string.IsNullOrEmpty(owner.DisplayName) ? owner.Email : owner.DisplayName;
        await this.InvokeAsync(() =>
        {
            this.StateHasChanged();
        });
    }

    private void OnPropertyChanged(Object? sender, PropertyChangedEventArgs e)
    {
        if (sender == null)
        {
            return;
        }
        // Every property change overwrites the draft with the whole group, keyed by GroupId.
        this.DataStoreService.Update($"/group/{this.GroupId}/unsaved", () => (Group)sender);
    }

    private void ReturnToGroups()
    {
        this.Snackbar.Add((MarkupString)this.Loc["group.warning"].ToString(), Severity.Warning);
        this.NavigateToGroups();
    }

    private async Task UpdateGroupAsync()
    {
        this.isSaving = true;
        Guard.Verify.IsNotEmptyOrNull(this.group.Name, nameof(this.group.Name));
        Guard.Verify.IsNotEmptyOrNull(this.group.Description, nameof(this.group.Description));

        Tuple<Boolean, Boolean> result = await this.GroupService.UpdateGroupAsync(group).ConfigureAwait(false);
        // Clears any earlier uniqueness error before the new result is applied.
        this.nameIsGood = true;
        if (result.Item1)
        {
            this.Snackbar.Add(this.Loc["common.successfullyUpdated"].Format(this.group.Name), Severity.Success);
            // isSaving stays true on success because the page navigates away.
            this.NavManager.NavigateTo("/groups/" + this.GroupId);
        }
        else
        {
            this.isSaving = false;
            this.nameIsGood = result.Item2;
        }
    }
}
