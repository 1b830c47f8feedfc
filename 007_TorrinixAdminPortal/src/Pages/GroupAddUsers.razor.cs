/*
 * Renders the page where a group's user list is edited: users are found through an autocomplete,
 * given one or more roles in a grid, removed, and then saved. The shared workflow sits in
 * ManageUsersPage. This class fills in the group-specific hooks (cache key, URL segment, loading,
 * deleting, batch saving, cache cleanup, admin check), which forward to IGroupService, the
 * authentication service or an extension on guidId. The markup is built by hand with
 * RenderTreeBuilder: BuildRenderTree lays out header, paper and footer, and the paper nests the
 * search box, grid, toolbar, columns and cells as RenderFragment delegates. Base-class state such
 * as users, isEditing, saving, isLoading and filter decides what each fragment shows on every
 * render.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.Groups;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using WELVIVIK.Services.Models.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torrinix.AdminPortal.Pages
{
    /// <summary>
    /// Only authenticated users reach the page; both routes fill the same {Id} segment, so one
    /// component serves both paths.
    /// </summary>
    [Authorize]
    [Layout(typeof(MainLayout))]
    [Route("/groups/{Id}/add/users")]
    [Route("/groups/create/{Id}/add/users")]
    public class GroupAddUsers : ManageUsersPage
    {
        #region Inject

        /// <summary>
        /// The data hooks below for loading, deleting, batch saving and cache cleanup all go
        /// through this service.
        /// </summary>
        [Inject] private IGroupService GroupService { get; set; }

        #endregion

        /// <summary>
        /// Added as a value-less attribute to each plain element this class opens, so stylesheet
        /// rules keyed on that attribute match them; the components opened here don't receive it.
        /// </summary>
        private const string CssScope = "b-n76dld5gqr";

        /// <summary>
        /// Only inner SVG path markup, handed to MudBlazor as an Icon or AdornmentIcon string,
        /// which supplies the enclosing svg element itself.
        /// </summary>
        private const string BackIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.41 7.41L14 6l-6 6 6 6 1.41-1.41L10.83 12z\"/>";

        private const string SearchIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>";

        /// <summary>
        /// A complete svg element with its own 0 0 78 92 viewBox; BuildActionsCell passes the same
        /// ViewBox to MudIcon, so the two must change together.
        /// </summary>
        private const string DeleteIcon = "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

        /// <summary>
        /// Group-specific values for the base class's cache key and URL segment hooks.
        /// </summary>
        protected override string BaseCacheKey { get; set; } = "group";

        protected override string BaseUrl { get; set; } = "groups";

        /// <summary>
        /// Forwards to GroupService.BatchAddOrUpdateUserAsync with the guidId and
        /// originalUsersRoles fields plus modifiedUsers, and returns its ServiceResult unchanged.
        /// </summary>
        protected override async Task<ServiceResult> BatchAddOrUpdateUserAsync(Guid id, Dictionary<Guid, UserRole> originalUsers, Dictionary<Guid, User> modifiedUsers)
        {
            return await GroupService.BatchAddOrUpdateUserAsync(guidId, originalUsersRoles, modifiedUsers);
        }

        protected override async Task CheckUserRoleAsync()
        {
            // Only awaits the call and reads nothing from it, so whatever this check does happens
            // inside the authentication service.
            await AuthenticationService.GetMyGroupRolesAsync();
        }

        protected override void CleanServerCache()
        {
            // Clears the service's cached data for this group, keyed by guidId.
            GroupService.CleanGroupCache(guidId);
        }

        /// <summary>
        /// Deletion is delegated to the service for guidId; its ServiceResult goes straight back to
        /// the base class.
        /// </summary>
        protected override async Task<ServiceResult> DeleteUsersAsync(Guid id, IEnumerable<User> usersToDelete)
        {
            return await GroupService.DeleteUsersAsync(guidId, usersToDelete);
        }

        protected override async Task<List<User>> GetCurrentUsersAsync()
        {
            // An empty or null Id returns an empty list without calling the service; otherwise the
            // service's sequence is copied into a List as the return type requires.
            return string.IsNullOrEmpty(Id) ?  new List<User>() : (await GroupService.GetUsersByGroupIdAsync(guidId)).ToList();
        }

        protected override bool IsAdmin()
        {
            // Admin rights come from checking guidId against the role set held in
            // AppStorage.UserGroupRoles.
            return guidId.IsGroupOrSupportAdmin(AppStorage.UserGroupRoles);
        }

        #region Layout

        /// <summary>
        /// Rows marked Deleted stay in users but are hidden from both the grid and the count.
        /// </summary>
        private IEnumerable<User> VisibleUsers()
        {
            // Lazy filter, evaluated again on each enumeration: with five users of which two are
            // marked Deleted, the grid shows three rows and the toolbar count reads 3.
            return users.Where(u => u.State != ItemState.Deleted);
        }

        /// <summary>
        /// The numbers passed to each builder call are sequence positions Blazor uses to diff
        /// renders; they must stay fixed literals rising in source order, and each nested fragment
        /// starts again at 0 because it has its own sequence space.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "group-add-users");
            builder.AddAttribute(2, CssScope);
            // The back-button header appears only in edit mode; the creation flow shows none.
            if (isEditing)
            {
                builder.AddContent(3, BuildHeader);
            }
            builder.OpenComponent<MudPaper>(4);
            builder.AddComponentParameter(5, "Square", true);
            builder.AddComponentParameter(6, "Class", "d-flex flex-column flex-grow-1");
            builder.AddComponentParameter(7, "Style", "border-top: 1px solid #AFAFAF;");
            // The method group is cast to RenderFragment so MudPaper renders BuildPaperContent as
            // its child content.
            builder.AddComponentParameter(8, "ChildContent", (RenderFragment)BuildPaperContent);
            builder.CloseComponent();
            // The footer sits after the paper inside the same outer div.
            builder.AddContent(9, BuildFooter);
            builder.CloseElement();
        }

        private void BuildHeader(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-row");
            builder.AddAttribute(2, CssScope);

            builder.OpenComponent<MudIconButton>(3);
            builder.AddComponentParameter(4, "Class", "btn-back");
            builder.AddComponentParameter(5, "Disabled", !isEditing);
            builder.AddComponentParameter(6, "Icon", BackIcon);
            // The back button runs the same OnCancel as the footer's Cancel button.
            builder.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(OnCancel)));
            builder.CloseComponent();

            builder.OpenComponent<MudText>(8);
            builder.AddComponentParameter(9, "Class", "mt-2 ml-2");
            builder.AddComponentParameter(10, "Typo", Typo.h1);
            builder.AddComponentParameter(11, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["common.manageUsers"])));
            builder.CloseComponent();

            builder.CloseElement();
        }

        private void BuildPaperContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "pa-2 ml-5");
            builder.AddAttribute(2, CssScope);
            // Edit mode shows a PathComponent above the search; otherwise a CreationStep is shown
            // in its place.
            if (isEditing)
            {
                builder.OpenComponent<PathComponent>(3);
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<CreationStep>(4);
                builder.CloseComponent();
            }
            builder.CloseElement();

            // Search box and grid are added after the closed div, so they are siblings of it
            // inside the paper.
            builder.AddContent(5, BuildUserSearch);
            builder.AddContent(6, BuildUsersGrid);
        }

        private void BuildUserSearch(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex pa-2");
            builder.AddAttribute(2, "style", "width:100%");
            builder.AddAttribute(3, CssScope);

            builder.OpenComponent<MyAutoComplete<User>>(4);
            builder.AddComponentParameter(5, "Placeholder", (string)Loc["common.searchUser.spaceHolder"]);
            builder.AddComponentParameter(6, "id", "user-search");
            builder.AddComponentParameter(7, "Adornment", Adornment.Start);
            builder.AddComponentParameter(8, "OpenIcon", "");
            builder.AddComponentParameter(9, "Dense", true);
            builder.AddComponentParameter(10, "CloseIcon", "");
            builder.AddComponentParameter(11, "MaxHeight", 250);
            builder.AddComponentParameter(12, "Variant", Variant.Outlined);
            // The candidate list from GetUsersNotAdded() is taken at render time, so the search
            // works on users as they stood at the last render.
            builder.AddComponentParameter(13, "SearchFunc", SearchFunc(GetUsersNotAdded()));
            builder.AddComponentParameter(14, "ResetValueOnEmptyText", true);
            builder.AddComponentParameter(15, "FullWidth", true);
            builder.AddComponentParameter(16, "OnSelect", EventCallback.Factory.Create<User>(this, new Func<User, Task>(SelectUserAsync)));
            // Immediate with a 500 ms debounce and a three-character minimum: typing "ann"
            // searches half a second after the last key, while "an" never searches.
            builder.AddComponentParameter(17, "Immediate", true);
            builder.AddComponentParameter(18, "Disabled", saving);
            builder.AddComponentParameter(19, "DebounceInterval", 500);
            builder.AddComponentParameter(20, "AdornmentIcon", SearchIcon);
            builder.AddComponentParameter(21, "MinCharacters", 3);
            // Each suggestion shows the display name in bold, then a comma and the email.
            builder.AddComponentParameter(22, "ItemTemplate", (RenderFragment<User>)(user => item =>
            {
                item.OpenComponent<MudText>(0);
                item.AddComponentParameter(1, "ChildContent", (RenderFragment)(text =>
                {
                    text.OpenElement(0, "b");
                    text.AddAttribute(1, CssScope);
                    text.AddContent(2, user.DisplayName);
                    text.CloseElement();
                    text.AddContent(3, ", ");
                    text.AddContent(4, user.Email);
                }));
                item.CloseComponent();
            }));
            // The captured reference is only set once the autocomplete has rendered, so
            // autoCompleteUser stays null until then.
            builder.AddComponentReferenceCapture(23, value => autoCompleteUser = (MyAutoComplete<User>)value);
            builder.CloseComponent();

            builder.CloseElement();
        }

        private void BuildUsersGrid(RenderTreeBuilder builder)
        {
            // Rebuilt from filter on each render, so the arrows follow the current sort; only name
            // and email are listed here, while role sorting is offered only through its column
            // header.
            var headerSorts = new List<HeaderSort>
            {
                new HeaderSort((string)Loc["common.user.name"], filter.IsNameAsc, () => SortByName(), false),
                new HeaderSort((string)Loc["common.email"], filter.IsEmailAsc, () => SortByEmail(), false)
            };

            builder.OpenComponent<MyDataGrid<User>>(0);
            builder.AddComponentParameter(1, "id", "users-results-table");
            // The grid gets the lazy VisibleUsers sequence, so rows marked Deleted never appear.
            builder.AddComponentParameter(2, "Items", VisibleUsers());
            builder.AddComponentParameter(3, "Breakpoint", Breakpoint.Sm);
            builder.AddComponentParameter(4, "Loading", isLoading);
            builder.AddComponentParameter(5, "HeaderSorts", headerSorts);
            builder.AddComponentParameter(6, "LoadingText", (string)Loc["common.loading"]);
            builder.AddComponentParameter(7, "NoRecordsText", (string)Loc["common.noUser"]);
            builder.AddComponentParameter(8, "ToolBarContent", (RenderFragment)BuildGridToolbar);
            builder.AddComponentParameter(9, "Columns", (RenderFragment)BuildGridColumns);
            // The footer reads dataGrid.Validator, so this capture must stay in place for the Save
            // button to ever enable.
            builder.AddComponentReferenceCapture(10, value => dataGrid = (MyDataGrid<User>)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// The toolbar holds a label and the number of assigned users, with no controls.
        /// </summary>
        private void BuildGridToolbar(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column flex-1");
            builder.AddAttribute(2, CssScope);

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "d-flex flex-row ma-3");
            builder.AddAttribute(5, CssScope);

            builder.OpenComponent<MudText>(6);
            builder.AddComponentParameter(7, "Typo", Typo.body2);
            builder.AddComponentParameter(8, "Class", "ml-2 mr-3");
            builder.AddComponentParameter(9, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["common.assignedUsers"])));
            builder.CloseComponent();

            builder.OpenComponent<MudText>(10);
            builder.AddComponentParameter(11, "Typo", Typo.h5);
            // Counts VisibleUsers again on each render, so rows marked Deleted are left out of the
            // number.
            builder.AddComponentParameter(12, "ChildContent", (RenderFragment)(text => text.AddContent(0, VisibleUsers().Count())));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Builds a header template that ignores its context. Title, sort direction and action are
        /// captured when the column is built, while Disabled reads isLoading when the header itself
        /// renders.
        /// </summary>
        private RenderFragment<MyHeaderContext<User>> SortableHeader(string title, bool? value, Action sortAction)
        {
            return context => header =>
            {
                header.OpenComponent<MyHeader>(0);
                header.AddComponentParameter(1, "Title", title);
                header.AddComponentParameter(2, "Disabled", isLoading);
                header.AddComponentParameter(3, "SortAction", EventCallback.Factory.Create(this, sortAction));
                header.AddComponentParameter(4, "Value", value);
                header.AddComponentParameter(5, "Sortable", true);
                header.CloseComponent();
            };
        }

        /// <summary>
        /// Four columns: name, email and role are sortable; the last has no field or title and only
        /// hosts the remove button.
        /// </summary>
        private void BuildGridColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MyColumn<User>>(0);
            builder.AddComponentParameter(1, "Field", "DisplayName");
            builder.AddComponentParameter(2, "Title", (string)Loc["common.user.name"]);
            builder.AddComponentParameter(3, "Accent", true);
            builder.AddComponentParameter(4, "CellClass", "no-wrap");
            builder.AddComponentParameter(5, "HeaderTemplate", SortableHeader((string)Loc["common.user.name"], filter.IsNameAsc, SortByName));
            builder.CloseComponent();

            builder.OpenComponent<MyColumn<User>>(6);
            builder.AddComponentParameter(7, "Field", "Email");
            builder.AddComponentParameter(8, "Title", (string)Loc["common.email"]);
            builder.AddComponentParameter(9, "CellClass", "wrap");
            builder.AddComponentParameter(10, "HeaderTemplate", SortableHeader((string)Loc["common.email"], filter.IsEmailAsc, SortByEmail));
            builder.CloseComponent();

            builder.OpenComponent<MyColumn<User>>(11);
            builder.AddComponentParameter(12, "Field", "Role");
            builder.AddComponentParameter(13, "Title", (string)Loc["common.user.role"]);
            builder.AddComponentParameter(14, "HeaderTemplate", SortableHeader((string)Loc["common.user.role"], filter.IsRoleAsc, SortByRole));
            // The role cell gets its row's User from context.Item and renders an editable selector
            // instead of plain text.
            builder.AddComponentParameter(15, "CellTemplate", (RenderFragment<MyCellContext<User>>)(context => cell => BuildRoleCell(cell, context.Item)));
            builder.CloseComponent();

            builder.OpenComponent<MyColumn<User>>(16);
            builder.AddComponentParameter(17, "CellTemplate", (RenderFragment<MyCellContext<User>>)(context => cell => BuildActionsCell(cell, context.Item)));
            builder.CloseComponent();
        }

        private void BuildRoleCell(RenderTreeBuilder builder, User user)
        {
            builder.OpenComponent<MudSelect<UserRole>>(0);
            builder.AddComponentParameter(1, "id", "users-roles");
            builder.AddComponentParameter(2, "Disabled", saving);
            builder.AddComponentParameter(3, "Required", true);
            builder.AddComponentParameter(4, "RequiredError", (string)Loc["common.addUsers.roleRequired"]);
            builder.AddComponentParameter(5, "Margin", Margin.Dense);
            // Each toggle goes to SelectedValueChanged for this row's user, while ApplyFilters
            // runs only once, when the dropdown closes.
            builder.AddComponentParameter(6, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<UserRole>>(this, new Action<IEnumerable<UserRole>>(values => SelectedValueChanged(user, values))));
            builder.AddComponentParameter(7, "MultiSelection", true);
            // The stored role is split by ToSplittedRole into separate values so the multi-select
            // can tick each one.
            builder.AddComponentParameter(8, "SelectedValues", user.Role.ToSplittedRole());
            builder.AddComponentParameter(9, "Label", (string)Loc["common.user.role"]);
            builder.AddComponentParameter(10, "Variant", Variant.Outlined);
            builder.AddComponentParameter(11, "OnClose", EventCallback.Factory.Create(this, new Action(ApplyFilters)));
            builder.AddComponentParameter(12, "ChildContent", (RenderFragment)(options =>
            {
                foreach (var possibleRole in PossibleRoles)
                {
                    options.OpenComponent<MudSelectItem<UserRole>>(0);
                    options.AddComponentParameter(1, "Value", possibleRole.Value);
                    // For a row where IsMyAdmin(user) holds, every option whose value IsAdmin() is
                    // disabled, while the other roles stay selectable.
                    options.AddComponentParameter(2, "Disabled", IsMyAdmin(user) && possibleRole.Value.IsAdmin());
                    options.AddComponentParameter(3, "ChildContent", (RenderFragment)(label => label.AddContent(0, possibleRole.Label)));
                    options.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        private void BuildActionsCell(RenderTreeBuilder builder, User user)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "pr-md-4 mr-n2 mr-sm-0 buttons");
            builder.AddAttribute(2, CssScope);

            builder.OpenComponent<MudButton>(3);
            builder.AddComponentParameter(4, "Class", "mud-button-text-error-lighten");
            builder.AddComponentParameter(5, "Variant", Variant.Text);
            // The remove button is off while saving and for any row where IsMyAdmin(user) holds.
            builder.AddComponentParameter(6, "Disabled", saving || IsMyAdmin(user));
            builder.AddComponentParameter(7, "DropShadow", false);
            // The lambda captures this row's user, so each button removes its own row through
            // Delete.
            builder.AddComponentParameter(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(() => Delete(user))));
            builder.AddComponentParameter(9, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudText>(0);
                content.AddComponentParameter(1, "Class", "mr-2");
                content.AddComponentParameter(2, "Typo", Typo.h3);
                content.AddComponentParameter(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["common.userList.removeUser"])));
                content.CloseComponent();

                content.OpenComponent<MudIcon>(4);
                content.AddComponentParameter(5, "Icon", DeleteIcon);
                content.AddComponentParameter(6, "Style", "stroke:currentColor; fill:currentColor");
                // Must match the viewBox inside DeleteIcon, or the drawing is scaled or clipped.
                content.AddComponentParameter(7, "ViewBox", "0 0 78 92");
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        private void BuildFooter(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-inline-flex gap-2 justify-end py-8");
            builder.AddAttribute(2, CssScope);

            // Cancel appears only in edit mode; the creation flow offers just the forward button.
            if (isEditing)
            {
                builder.OpenComponent<MudButton>(3);
                builder.AddComponentParameter(4, "Color", Color.Secondary);
                builder.AddComponentParameter(5, "Disabled", saving);
                builder.AddComponentParameter(6, "Variant", Variant.Outlined);
                builder.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(OnCancel)));
                builder.AddComponentParameter(8, "ChildContent", (RenderFragment)(text => text.AddContent(0, (string)Loc["common.button.cancel"])));
                builder.CloseComponent();
            }

            builder.OpenComponent<MyProgressButton>(9);
            builder.AddComponentParameter(10, "id", "add-user-group-button");
            builder.AddComponentParameter(11, "Style", "min-width: 160px;");
            // Enabled only when the grid's validator exists and reports valid, nothing is loading
            // and IsModified() holds; before the grid reference is captured, dataGrid is null, the
            // comparison gives true and the button stays disabled.
            builder.AddComponentParameter(12, "Disabled", dataGrid?.Validator?.IsValid != true || isLoading || !IsModified());
            builder.AddComponentParameter(13, "Variant", Variant.Filled);
            builder.AddComponentParameter(14, "Color", Color.Primary);
            builder.AddComponentParameter(15, "Loading", saving);
            builder.AddComponentParameter(16, "LoadingText", (string)Loc["common.button.saving"]);
            // SaveAsync is awaited through the callback, while Loading mirrors saving so the
            // button shows the saving text.
            builder.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(SaveAsync)));
            // The same button reads Save in edit mode and Next in the creation flow.
            builder.AddComponentParameter(18, "ChildContent", (RenderFragment)(text => text.AddContent(0, isEditing ? (string)Loc["common.button.save"] : (string)Loc["common.button.next"])));
            builder.CloseComponent();

            builder.CloseElement();
        }

        #endregion
    }
}
