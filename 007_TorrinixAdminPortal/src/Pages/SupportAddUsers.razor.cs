/*
 * Renders the page at /supports/{Id}/add/users, where a signed-in user assigns users to a support
 * entry, edits their roles and removes them, then saves the result. The class fills in the hooks
 * of ManageUsersPage. Loading, deleting, batch-saving, cache clearing and the role check each pass
 * the inherited guidId to ISupportService, and admin status is read from AppStorage.
 * BuildRenderTree draws a header with a back button and title, a search box for adding users, a
 * grid of the users whose State is not Deleted, and a footer with Cancel and Save or Next. The
 * grid gives each row a multi-select role cell and a remove button. Clicks and selections call
 * inherited handlers such as SelectUserAsync, SelectedValueChanged, Delete, OnCancel and
 * SaveAsync, which change the state read on the next render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.SupportCompany;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Pages
{
    /// <summary>
    /// Authorize rejects unauthenticated visitors before the page renders. The route gives Id as a
    /// string, but every service call below is keyed by the inherited guidId instead.
    /// </summary>
    [Authorize]
    [Layout(typeof(MainLayout))]
    [Route("/supports/{Id}/add/users")]
    public class SupportAddUsers : ManageUsersPage
    {
        /// <summary>
        /// Injected by Blazor; every data operation on this page goes through this service, always
        /// keyed by guidId.
        /// </summary>
        [Inject] private ISupportService SupportService { get; set; }


        /// <summary>
        /// Same value as the first segment of this page's route.
        /// </summary>
        protected override string BaseUrl { get; set; } = "supports";

        /// <summary>
        /// Lower-cased, so the key does not depend on the casing of ConstantString.Support.
        /// </summary>
        protected override string BaseCacheKey { get; set; } = ConstantString.Support.ToLower();
        
        
        /// <summary>
        /// Clears the service's cached user list for this one support only, by passing guidId.
        /// </summary>
        protected override void CleanServerCache() => SupportService.CleanUsersCache(guidId);

        protected override async Task<List<User>> GetCurrentUsersAsync()
        {
            // With no route Id the page starts from an empty list and makes no service call.
            // Otherwise the service result is copied with ToList, so the caller gets a List it can
            // add to and edit.
            if (string.IsNullOrEmpty(Id))
                return new List<User>();

            return (await SupportService.GetUsersBySupportIdAsync(guidId)).ToList();
        }
        
        /// <summary>
        /// The id argument is not used; the service is called with guidId and the given users.
        /// </summary>
        protected override async Task<ServiceResult> DeleteUsersAsync(Guid id, IEnumerable<User> usersToDelete)
            => await SupportService.DeleteUsersAsync(guidId, usersToDelete);

        /// <summary>
        /// The service receives guidId, the base page's originalUsersRoles field and modifiedUsers;
        /// the id and originalUsers arguments are not passed on.
        /// </summary>
        protected override async Task<ServiceResult> BatchAddOrUpdateUserAsync(Guid id, Dictionary<Guid, UserRole> originalUsers,
            Dictionary<Guid, User> modifiedUsers) => await SupportService.BatchAddOrUpdateUserAsync(guidId, originalUsersRoles, modifiedUsers);

        protected override bool IsAdmin()
        {
            // A support missing from UserSupportIsAdmin counts as not admin. Example: no entry for
            // guidId gives false, a stored false gives false, and only a stored true gives true.
            return AppStorage.UserSupportIsAdmin.TryGetValue(guidId, out bool val) && val;
        }

        protected override async Task CheckUserRoleAsync()
        {
            // The role returned by the service is not read here; the call is only awaited.
            await SupportService.GetMySupportUserRoleAsync(guidId);
        }

        /// <summary>
        /// SVG path markup given to MudIconButton as its Icon.
        /// </summary>
        private const string BackIcon =
            "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.41 7.41L14 6l-6 6 6 6 1.41-1.41L10.83 12z\"/>";

        /// <summary>
        /// SVG path markup used as the search box's start adornment.
        /// </summary>
        private const string SearchIcon =
            "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.5 14h-.79l-.28-.27C15.41 12.59 16 11.11 16 9.5 16 5.91 13.09 3 9.5 3S3 5.91 3 9.5 5.91 16 9.5 16c1.61 0 3.09-.59 4.23-1.57l.27.28v.79l5 4.99L20.49 19l-4.99-5zm-6 0C7.01 14 5 11.99 5 9.5S7.01 5 9.5 5 14 7.01 14 9.5 11.99 14 9.5 14z\"/>";

        /// <summary>
        /// A complete SVG document whose 0 0 78 92 viewBox matches the ViewBox given to MudIcon
        /// below. The MudIcon style sets stroke and fill to currentColor, so the icon takes the
        /// button's text colour.
        /// </summary>
        private const string RemoveIcon =
            "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

        /// <summary>
        /// The render tree is written by hand. Each integer is a Blazor sequence number: a fixed
        /// literal, unique and rising in source order, which the diff uses to match frames between
        /// renders. New frames need new literals rather than computed or reused numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "support-add-users");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "d-flex flex-row");
            builder.OpenComponent<MudIconButton>(4);
            builder.AddComponentParameter(5, "Class", "btn-back");
            // The back arrow is enabled only while isEditing is true, and it runs the same
            // OnCancel as the footer's Cancel button.
            builder.AddComponentParameter(6, "Disabled", !isEditing);
            builder.AddComponentParameter(7, "Icon", BackIcon);
            builder.AddComponentParameter(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancel));
            builder.CloseComponent();
            builder.OpenComponent<MudText>(9);
            builder.AddComponentParameter(10, "Class", "mt-2 ml-2");
            builder.AddComponentParameter(11, "Typo", Typo.h1);
            // The title shows manage wording or add wording, chosen by the same isEditing flag as
            // the footer buttons.
            builder.AddComponentParameter(12, "ChildContent", (RenderFragment)(title =>
                title.AddContent(13, isEditing ? Loc["common.manageUsers"].Value : Loc["common.addUsers"].Value)));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenComponent<MudPaper>(14);
            builder.AddComponentParameter(15, "Square", true);
            builder.AddComponentParameter(16, "Class", "d-flex flex-column flex-grow-1");
            builder.AddComponentParameter(17, "Style", "border-top: 1px solid #AFAFAF;");
            builder.AddComponentParameter(18, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenElement(19, "div");
                paper.AddAttribute(20, "class", "pa-2 ml-5");
                paper.OpenComponent<PathComponent>(21);
                paper.CloseComponent();
                paper.CloseElement();

                paper.OpenElement(22, "div");
                paper.AddAttribute(23, "class", "d-flex pa-2");
                paper.AddAttribute(24, "style", "width:100%");
                paper.OpenComponent<MyAutoComplete<User>>(25);
                paper.AddComponentParameter(26, "Placeholder", Loc["common.searchUser.spaceHolder"].Value);
                paper.AddComponentParameter(27, "id", "user-search");
                paper.AddComponentParameter(28, "Adornment", Adornment.Start);
                paper.AddComponentParameter(29, "OpenIcon", "");
                paper.AddComponentParameter(30, "Dense", true);
                paper.AddComponentParameter(31, "CloseIcon", "");
                paper.AddComponentParameter(32, "MaxHeight", 250);
                paper.AddComponentParameter(33, "Variant", Variant.Outlined);
                // GetUsersNotAdded is called again on every render, so the list wrapped by
                // SearchFunc is rebuilt each time.
                paper.AddComponentParameter(34, "SearchFunc", SearchFunc(GetUsersNotAdded()));
                paper.AddComponentParameter(35, "ResetValueOnEmptyText", true);
                paper.AddComponentParameter(36, "FullWidth", true);
                // Choosing a suggestion passes that User to the inherited SelectUserAsync.
                paper.AddComponentParameter(37, "OnSelect", EventCallback.Factory.Create<User>(this, SelectUserAsync));
                // A search runs only once at least three characters are typed, 500 ms after the
                // last keystroke. ResetValueOnEmptyText clears the selected value when the text is
                // emptied.
                paper.AddComponentParameter(38, "Immediate", true);
                paper.AddComponentParameter(39, "DebounceInterval", 500);
                paper.AddComponentParameter(40, "MinCharacters", 3);
                // The search box is locked while a save is in progress.
                paper.AddComponentParameter(41, "Disabled", saving);
                paper.AddComponentParameter(42, "AdornmentIcon", SearchIcon);
                // Each suggestion shows the display name in bold, then a comma and the email.
                paper.AddComponentParameter(43, "ItemTemplate", (RenderFragment<User>)(user => item =>
                {
                    item.OpenComponent<MudText>(44);
                    item.AddComponentParameter(45, "ChildContent", (RenderFragment)(text =>
                    {
                        text.OpenElement(46, "b");
                        text.AddContent(47, user.DisplayName);
                        text.CloseElement();
                        text.AddContent(48, ", ");
                        text.AddContent(49, user.Email);
                    }));
                    item.CloseComponent();
                }));
                // Once Blazor has created the search component, it is stored in the inherited
                // autoCompleteUser field.
                paper.AddComponentReferenceCapture(50, reference => autoCompleteUser = (MyAutoComplete<User>)reference);
                paper.CloseComponent();
                paper.CloseElement();

                paper.OpenComponent<MyDataGrid<User>>(51);
                paper.AddComponentParameter(52, "id", "users-results-table");
                // Rows whose State is Deleted stay in users but are hidden from the grid, and the
                // toolbar count below leaves them out too.
                paper.AddComponentParameter(53, "Items", users.Where(u => u.State != ItemState.Deleted));
                paper.AddComponentParameter(54, "Breakpoint", Breakpoint.Sm);
                paper.AddComponentParameter(55, "Loading", isLoading);
                // Name and Email sorts are given to the grid as HeaderSort entries and are also
                // wired into each column's header template. Role sorting exists only in its column
                // header.
                paper.AddComponentParameter(56, "HeaderSorts", new List<HeaderSort>
                {
                    new HeaderSort(Loc["common.user.name"].Value, filter.IsNameAsc, SortByName, false),
                    new HeaderSort(Loc["common.email"].Value, filter.IsEmailAsc, SortByEmail, false)
                });
                paper.AddComponentParameter(57, "LoadingText", Loc["common.loading"].Value);
                paper.AddComponentParameter(58, "NoRecordsText", Loc["common.noUser"].Value);
                paper.AddComponentParameter(59, "ToolBarContent", (RenderFragment)(toolbar =>
                {
                    toolbar.OpenElement(60, "div");
                    toolbar.AddAttribute(61, "class", "d-flex flex-column flex-1");
                    toolbar.OpenElement(62, "div");
                    toolbar.AddAttribute(63, "class", "d-flex flex-row ma-3");
                    toolbar.OpenComponent<MudText>(64);
                    toolbar.AddComponentParameter(65, "Typo", Typo.body2);
                    toolbar.AddComponentParameter(66, "Class", "ml-2 mr-3");
                    toolbar.AddComponentParameter(67, "ChildContent", (RenderFragment)(label =>
                        label.AddContent(68, Loc["common.assignedUsers"].Value)));
                    toolbar.CloseComponent();
                    toolbar.OpenComponent<MudText>(69);
                    toolbar.AddComponentParameter(70, "Typo", Typo.h5);
                    toolbar.AddComponentParameter(71, "ChildContent", (RenderFragment)(count =>
                        count.AddContent(72, users.Count(u => u.State != ItemState.Deleted))));
                    toolbar.CloseComponent();
                    toolbar.CloseElement();
                    toolbar.CloseElement();
                }));
                paper.AddComponentParameter(73, "Columns", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<MyColumn<User>>(74);
                    columns.AddComponentParameter(75, "Field", "DisplayName");
                    columns.AddComponentParameter(76, "Title", Loc["common.user.name"].Value);
                    columns.AddComponentParameter(77, "Accent", true);
                    columns.AddComponentParameter(78, "CellClass", "no-wrap");
                    // Sorting from this header is disabled while isLoading is true.
                    columns.AddComponentParameter(79, "HeaderTemplate", (RenderFragment<MyHeaderContext<User>>)(context => header =>
                    {
                        header.OpenComponent<MyHeader>(80);
                        header.AddComponentParameter(81, "Title", Loc["common.user.name"].Value);
                        header.AddComponentParameter(82, "Disabled", isLoading);
                        header.AddComponentParameter(83, "SortAction", EventCallback.Factory.Create(this, SortByName));
                        header.AddComponentParameter(84, "Value", filter.IsNameAsc);
                        header.AddComponentParameter(85, "Sortable", true);
                        header.CloseComponent();
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<MyColumn<User>>(86);
                    columns.AddComponentParameter(87, "Field", "Email");
                    columns.AddComponentParameter(88, "Title", Loc["common.email"].Value);
                    columns.AddComponentParameter(89, "CellClass", "wrap");
                    columns.AddComponentParameter(90, "HeaderTemplate", (RenderFragment<MyHeaderContext<User>>)(context => header =>
                    {
                        header.OpenComponent<MyHeader>(91);
                        header.AddComponentParameter(92, "Title", Loc["common.email"].Value);
                        header.AddComponentParameter(93, "Disabled", isLoading);
                        header.AddComponentParameter(94, "SortAction", EventCallback.Factory.Create(this, SortByEmail));
                        header.AddComponentParameter(95, "Value", filter.IsEmailAsc);
                        header.AddComponentParameter(96, "Sortable", true);
                        header.CloseComponent();
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<MyColumn<User>>(97);
                    columns.AddComponentParameter(98, "Field", "Role");
                    columns.AddComponentParameter(99, "Title", Loc["common.user.role"].Value);
                    columns.AddComponentParameter(100, "HeaderTemplate", (RenderFragment<MyHeaderContext<User>>)(context => header =>
                    {
                        header.OpenComponent<MyHeader>(101);
                        header.AddComponentParameter(102, "Title", Loc["common.user.role"].Value);
                        header.AddComponentParameter(103, "Disabled", isLoading);
                        header.AddComponentParameter(104, "SortAction", EventCallback.Factory.Create(this, SortByRole));
                        header.AddComponentParameter(105, "Value", filter.IsRoleAsc);
                        header.AddComponentParameter(106, "Sortable", true);
                        header.CloseComponent();
                    }));
                    // The role cell shows the row's Role split into separate values by
                    // ToSplittedRole, offering the entries of PossibleRoles as options.
                    columns.AddComponentParameter(107, "CellTemplate", (RenderFragment<MyCellContext<User>>)(context => cell =>
                    {
                        cell.OpenComponent<MudSelect<UserRole>>(108);
                        cell.AddComponentParameter(109, "id", "users-roles");
                        cell.AddComponentParameter(110, "Disabled", saving);
                        // Marks the select as required; an empty selection shows the roleRequired
                        // message.
                        cell.AddComponentParameter(111, "Required", true);
                        cell.AddComponentParameter(112, "RequiredError", Loc["common.addUsers.roleRequired"].Value);
                        cell.AddComponentParameter(113, "Margin", Margin.Dense);
                        // Each change in the selection goes to SelectedValueChanged together with
                        // this row's User, captured by the lambda.
                        cell.AddComponentParameter(114, "SelectedValuesChanged",
                            EventCallback.Factory.Create<IEnumerable<UserRole>>(this, roles => SelectedValueChanged(context.Item, roles)));
                        cell.AddComponentParameter(115, "MultiSelection", true);
                        cell.AddComponentParameter(116, "SelectedValues", context.Item.Role.ToSplittedRole());
                        cell.AddComponentParameter(117, "Label", Loc["common.user.role"].Value);
                        cell.AddComponentParameter(118, "Variant", Variant.Outlined);
                        // Closing the dropdown calls ApplyFilters, so the rows are filtered again
                        // after a role edit.
                        cell.AddComponentParameter(119, "OnClose", EventCallback.Factory.Create(this, ApplyFilters));
                        cell.AddComponentParameter(120, "ChildContent", (RenderFragment)(options =>
                        {
                            foreach (var possibleRole in PossibleRoles)
                            {
                                options.OpenComponent<MudSelectItem<UserRole>>(121);
                                options.AddComponentParameter(122, "Value", possibleRole.Value);
                                // For a row where IsMyAdmin is true, every option whose value
                                // IsAdmin is disabled. Those admin roles cannot be toggled from
                                // this select.
                                options.AddComponentParameter(123, "Disabled", IsMyAdmin(context.Item) && possibleRole.Value.IsAdmin());
                                options.AddComponentParameter(124, "ChildContent", (RenderFragment)(label =>
                                    label.AddContent(125, possibleRole.Label)));
                                options.CloseComponent();
                            }
                        }));
                        cell.CloseComponent();
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<MyColumn<User>>(126);
                    // This action column has no Field or Title and holds only the remove button.
                    columns.AddComponentParameter(127, "CellTemplate", (RenderFragment<MyCellContext<User>>)(context => cell =>
                    {
                        cell.OpenElement(128, "div");
                        cell.AddAttribute(129, "class", "pr-md-4 mr-n2 mr-sm-0 buttons");
                        cell.OpenComponent<MudButton>(130);
                        cell.AddComponentParameter(131, "Class", "mud-button-text-error-lighten");
                        cell.AddComponentParameter(132, "Variant", Variant.Text);
                        // Removing is blocked during a save and for rows where IsMyAdmin is true,
                        // matching the locked admin options in the role select.
                        cell.AddComponentParameter(133, "Disabled", saving || IsMyAdmin(context.Item));
                        cell.AddComponentParameter(134, "DropShadow", false);
                        // Delete receives this row's User, captured by the lambda.
                        cell.AddComponentParameter(135, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(context.Item)));
                        cell.AddComponentParameter(136, "ChildContent", (RenderFragment)(button =>
                        {
                            button.OpenComponent<MudText>(137);
                            button.AddComponentParameter(138, "Class", "mr-2");
                            button.AddComponentParameter(139, "Typo", Typo.h3);
                            button.AddComponentParameter(140, "ChildContent", (RenderFragment)(text =>
                                text.AddContent(141, Loc["common.userList.removeUser"].Value)));
                            button.CloseComponent();
                            button.OpenComponent<MudIcon>(142);
                            button.AddComponentParameter(143, "Icon", RemoveIcon);
                            button.AddComponentParameter(144, "Style", "stroke:currentColor; fill:currentColor");
                            button.AddComponentParameter(145, "ViewBox", "0 0 78 92");
                            button.CloseComponent();
                        }));
                        cell.CloseComponent();
                        cell.CloseElement();
                    }));
                    columns.CloseComponent();
                }));
                // The Save button's Disabled check below reads dataGrid, which is still null
                // during the first render.
                paper.AddComponentReferenceCapture(146, reference => dataGrid = (MyDataGrid<User>)reference);
                paper.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenElement(147, "div");
            builder.AddAttribute(148, "class", "d-inline-flex gap-2 justify-end py-8");
            // Cancel appears only while editing; when adding, only the Next button is shown.
            if (isEditing)
            {
                builder.OpenComponent<MudButton>(149);
                builder.AddComponentParameter(150, "Color", Color.Secondary);
                builder.AddComponentParameter(151, "Disabled", saving);
                builder.AddComponentParameter(152, "Variant", Variant.Outlined);
                builder.AddComponentParameter(153, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancel));
                builder.AddComponentParameter(154, "ChildContent", (RenderFragment)(cancel =>
                    cancel.AddContent(155, Loc["common.button.cancel"].Value)));
                builder.CloseComponent();
            }
            builder.OpenComponent<MyProgressButton>(156);
            builder.AddComponentParameter(157, "id", "add-user-support-button");
            builder.AddComponentParameter(158, "Style", "min-width: 160px;");
            // The button is enabled only when the grid's validator reports valid, isLoading is
            // false and IsModified is true. If dataGrid has not been captured yet, or has no
            // Validator, the ?. chain yields null, which is not true, so the button starts
            // disabled.
            builder.AddComponentParameter(159, "Disabled", dataGrid?.Validator?.IsValid != true || isLoading || !IsModified());
            builder.AddComponentParameter(160, "Variant", Variant.Filled);
            builder.AddComponentParameter(161, "Color", Color.Primary);
            // While saving is set, the button shows its progress state with the saving text.
            builder.AddComponentParameter(162, "Loading", saving);
            builder.AddComponentParameter(163, "LoadingText", Loc["common.button.saving"].Value);
            builder.AddComponentParameter(164, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAsync));
            builder.AddComponentParameter(165, "ChildContent", (RenderFragment)(save =>
                save.AddContent(166, isEditing ? Loc["common.button.save"].Value : Loc["common.button.next"].Value)));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
