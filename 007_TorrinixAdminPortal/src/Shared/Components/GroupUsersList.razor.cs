/*
 * Renders the list of users assigned to a group as a Blazor render tree, and gives group-specific
 * versions of the overridable operations from ManageDetailUsers. Each of those versions sends the
 * call to IGroupService, scoped by the inherited guidId. BuildRenderTree puts a MudPaper around
 * BuildUsersGrid, which sets up MyDataGrid over the inherited Users list and hands its columns to
 * BuildColumns. Each row's ItemState decides what its cells show: a role multi-select while
 * editing, a save/cancel progress button while editing or saving, and a spinner on the delete
 * button while deleting. Action buttons appear only when IsAdmin is true, and sort state is read
 * from the shared filter flags.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Group;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Torrinix.AdminPortal.Shared.Components.ManageUsers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Shared.Components;

public class GroupUsersList:ManageDetailUsers
{
    /// <summary>
    /// SVG markup passed as the Icon of the edit button's MudIcon. The ViewBox given next to it
    /// there repeats the viewBox in this markup, so any change to the drawing must change both.
    /// </summary>
    private const string EditIcon = "<svg width=\"20\" height=\"19\" viewBox=\"0 0 20 19\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M9 16.9643C8.58579 16.9643 8.25 17.3001 8.25 17.7143C8.25 18.1285 8.58579 18.4643 9 18.4643V16.9643ZM19 18.4643C19.4142 18.4643 19.75 18.1285 19.75 17.7143C19.75 17.3001 19.4142 16.9643 19 16.9643V18.4643ZM14.8845 1.80993L15.3744 1.24203L15.3741 1.2418L14.8845 1.80993ZM10.2122 2.08642L10.7671 2.59101L10.7671 2.59099L10.2122 2.08642ZM2.10018 11.0092L2.65484 11.514L2.65531 11.5135L2.10018 11.0092ZM1.54182 16.4814L0.86646 16.8075C0.95709 16.9952 1.12171 17.1367 1.32086 17.1981L1.54182 16.4814ZM7.05372 15.2801L6.49893 14.7754L6.49878 14.7756L7.05372 15.2801ZM15.1685 6.35859L15.7233 6.86323L15.7234 6.86316L15.1685 6.35859ZM8.84898 3.668C8.53472 3.39817 8.06121 3.43418 7.79138 3.74844C7.52154 4.06271 7.55756 4.53621 7.87182 4.80605L8.84898 3.668ZM12.4369 8.72579C12.7512 8.99562 13.2247 8.95961 13.4945 8.64534C13.7644 8.33108 13.7283 7.85757 13.4141 7.58774L12.4369 8.72579ZM9 18.4643H19V16.9643H9V18.4643ZM15.3741 1.2418C13.6991 -0.201743 11.1442 -0.053418 9.6573 1.58185L10.7671 2.59099C11.704 1.56068 13.3319 1.46205 14.3949 2.37807L15.3741 1.2418ZM10.2122 2.08642C9.65732 1.58183 9.6573 1.58186 9.65725 1.58191C9.65721 1.58196 9.65714 1.58203 9.65705 1.58213C9.65686 1.58234 9.65659 1.58264 9.65622 1.58304C9.65549 1.58384 9.6544 1.58504 9.65295 1.58664C9.65004 1.58983 9.64571 1.5946 9.63998 1.6009C9.62852 1.61351 9.61148 1.63224 9.58916 1.65678C9.54454 1.70586 9.47881 1.77813 9.39442 1.87094C9.22564 2.05655 8.98219 2.32427 8.68353 2.65272C8.0862 3.30962 7.268 4.20944 6.38453 5.1811C4.61764 7.12438 2.58952 9.3552 1.54506 10.5049L2.65531 11.5135C3.69952 10.3641 5.72742 8.13353 7.49436 6.1902C8.37781 5.21855 9.19599 4.31875 9.79331 3.66187C10.092 3.33342 10.3354 3.06571 10.5042 2.8801C10.5886 2.7873 10.6543 2.71502 10.6989 2.66595C10.7212 2.64141 10.7383 2.62268 10.7497 2.61008C10.7555 2.60377 10.7598 2.59901 10.7627 2.59581C10.7642 2.59422 10.7653 2.59302 10.766 2.59221C10.7663 2.59181 10.7666 2.59151 10.7668 2.59131C10.7669 2.59121 10.767 2.59113 10.767 2.59108C10.7671 2.59103 10.7671 2.59101 10.2122 2.08642ZM1.54553 10.5044C0.303442 11.869 0.155441 13.4846 0.291435 14.691C0.359631 15.2959 0.500314 15.8168 0.623368 16.1864C0.685181 16.372 0.743332 16.5218 0.787184 16.6276C0.809135 16.6806 0.827579 16.7227 0.841207 16.753C0.848024 16.7681 0.853644 16.7803 0.857905 16.7895C0.860035 16.794 0.861827 16.7978 0.863259 16.8008C0.863975 16.8024 0.864602 16.8037 0.865136 16.8048C0.865403 16.8053 0.865647 16.8058 0.865868 16.8063C0.865978 16.8065 0.866126 16.8068 0.866181 16.807C0.866323 16.8072 0.86646 16.8075 1.54182 16.4814C2.21718 16.1552 2.21731 16.1554 2.21743 16.1557C2.21746 16.1558 2.21757 16.156 2.21763 16.1561C2.21776 16.1564 2.21787 16.1566 2.21795 16.1568C2.21811 16.1571 2.21819 16.1573 2.21818 16.1573C2.21815 16.1572 2.21777 16.1564 2.21707 16.1549C2.21566 16.1519 2.21292 16.146 2.20902 16.1373C2.20121 16.12 2.18876 16.0916 2.17288 16.0533C2.14106 15.9765 2.09578 15.8604 2.04655 15.7125C1.94751 15.4151 1.83564 14.9988 1.78199 14.5229C1.67431 13.5677 1.80549 12.4472 2.65484 11.514L1.54553 10.5044ZM1.54182 16.4814C1.32086 17.1981 1.32114 17.1982 1.32144 17.1982C1.32155 17.1983 1.32186 17.1984 1.32209 17.1985C1.32256 17.1986 1.32308 17.1988 1.32365 17.1989C1.3248 17.1993 1.32615 17.1997 1.32772 17.2002C1.33086 17.2011 1.33485 17.2023 1.33966 17.2037C1.34928 17.2066 1.36221 17.2103 1.37831 17.2148C1.41049 17.2239 1.45538 17.236 1.51177 17.2501C1.62444 17.2784 1.78372 17.3148 1.97988 17.3503C2.37053 17.421 2.91634 17.4897 3.53683 17.4802C4.7677 17.4614 6.38533 17.1302 7.60866 15.7846L6.49878 14.7756C5.66239 15.6956 4.52407 15.965 3.51392 15.9804C3.0139 15.988 2.56793 15.9323 2.24694 15.8742C2.08727 15.8454 1.96075 15.8163 1.87659 15.7952C1.83456 15.7846 1.80327 15.7761 1.78388 15.7707C1.77419 15.768 1.76748 15.766 1.76391 15.765C1.76213 15.7644 1.76113 15.7641 1.76094 15.7641C1.76084 15.7641 1.76094 15.7641 1.76125 15.7642C1.7614 15.7642 1.76161 15.7643 1.76186 15.7644C1.76199 15.7644 1.76222 15.7645 1.76228 15.7645C1.76253 15.7646 1.76278 15.7646 1.54182 16.4814ZM7.60851 15.7848C8.63907 14.6519 10.6678 12.4215 12.4388 10.4744C13.3244 9.50078 14.1455 8.59799 14.7452 7.93861C15.0451 7.60891 15.2896 7.34007 15.4592 7.15365C15.544 7.06044 15.61 6.98783 15.6548 6.93853C15.6773 6.91388 15.6944 6.89505 15.7059 6.88239C15.7117 6.87606 15.716 6.87127 15.7189 6.86806C15.7204 6.86646 15.7215 6.86525 15.7222 6.86444C15.7226 6.86404 15.7229 6.86373 15.7231 6.86353C15.7232 6.86343 15.7232 6.86336 15.7233 6.8633C15.7233 6.86325 15.7233 6.86323 15.1685 6.35859C14.6137 5.85395 14.6136 5.85398 14.6136 5.85403C14.6136 5.85408 14.6135 5.85415 14.6134 5.85425C14.6132 5.85446 14.6129 5.85476 14.6126 5.85516C14.6118 5.85597 14.6107 5.85718 14.6093 5.85878C14.6064 5.86199 14.602 5.86678 14.5962 5.87311C14.5847 5.88578 14.5676 5.9046 14.5452 5.92925C14.5003 5.97855 14.4343 6.05116 14.3495 6.14437C14.18 6.33079 13.9354 6.59963 13.6356 6.92932C13.0358 7.58871 12.2147 8.49149 11.3292 9.46507C9.55812 11.4122 7.52945 13.6426 6.49893 14.7754L7.60851 15.7848ZM15.7234 6.86316C17.221 5.21614 17.0594 2.69553 15.3744 1.24203L14.3946 2.37784C15.445 3.28389 15.5398 4.83546 14.6136 5.85402L15.7234 6.86316ZM7.87182 4.80605L12.4369 8.72579L13.4141 7.58774L8.84898 3.668L7.87182 4.80605Z\" fill=\"currentColor\"/></svg>";

    /// <summary>
    /// SVG markup for the delete button's icon. Its path is drawn with a stroke, so the MudIcon
    /// that uses it sets stroke and fill to currentColor to take the button's text colour. Its
    /// ViewBox argument repeats this markup's viewBox.
    /// </summary>
    private const string DeleteIcon = "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

    /// <summary>
    /// Blazor sets this after construction, so it is usable from lifecycle methods and handlers,
    /// not from a constructor. The default! initialiser only quiets the nullable warning.
    /// </summary>
    [Inject]
    protected IGroupService GroupService { get; set; } = default!;
    /// <summary>
    /// Scopes the role change to this group through guidId and passes the inherited
    /// originalUsersRoles along with the edited user. The ServiceResult comes back to the caller
    /// unchanged.
    /// </summary>
    protected override async Task<ServiceResult> AddOrRemoveUserRolesAsync(User user)
    {
        return await GroupService.AddOrRemoveUserRolesAsync(guidId, originalUsersRoles, user);
    }

    /// <summary>
    /// Clears only the server cache for this group's guidId. It runs synchronously, unlike the
    /// other service calls here.
    /// </summary>
    protected override void CleanServerCache()
    {
        GroupService.CleanGroupCache(guidId);
    }

    /// <summary>
    /// Wraps the single user in a one-element array because the service call takes a collection of
    /// users.
    /// </summary>
    protected override async Task<ServiceResult> DeleteUsersAsync(User user)
    {
        return await GroupService.DeleteUsersAsync(guidId, new[] { user });
    }

    /// <summary>
    /// Checks guidId against the roles held in AppStorage.UserGroupRoles. The actions column calls
    /// this once per row on every render, so its cost grows with the number of rows.
    /// </summary>
    protected override bool IsAdmin()
    {
        return guidId.IsGroupOrSupportAdmin(AppStorage.UserGroupRoles);
    }

    /// <summary>
    /// Sequence numbers are fixed literals for each call site so that Blazor's diff can match
    /// frames between renders. Deriving them at runtime would confuse that matching. The outer div
    /// holds a MudPaper with no elevation, whose content is the grid.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "group-users-list mb-1 d-flex flex-column flex-grow-1");
        builder.OpenComponent<MudPaper>(3);
        builder.AddComponentParameter(4, "Class", "d-flex flex-column flex-grow-1 gap-0");
        builder.AddComponentParameter(5, "Elevation", 0);
        // The method group is cast to a RenderFragment, so the grid is only built when MudPaper
        // renders its child content.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)BuildUsersGrid);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Configures the data grid over Users: loading state, mobile sort options, empty and loading
    /// messages, a toolbar with a count, and the columns from BuildColumns.
    /// </summary>
    private void BuildUsersGrid(RenderTreeBuilder grid)
    {
        grid.OpenComponent<MyDataGrid<User>>(7);
        // Users is passed by reference on each render. The grid therefore shows whatever the list
        // holds when this component re-renders.
        grid.AddComponentParameter(8, "Items", Users);
        grid.AddComponentParameter(9, "Dense", true);
        // IsLoading drives both the grid's loading message and the Disabled flag of every sortable
        // header built in BuildColumns.
        grid.AddComponentParameter(10, "Loading", IsLoading);
        // A new list is made on every render. It offers name and email sorting only, not role.
        // Each entry takes its ascending flag from filter, so it matches the header arrows.
        grid.AddComponentParameter(11, "MobileSort", new List<HeaderSort>
        {
            new HeaderSort(Loc["support.user.name"], filter.IsNameAsc, () => SortByName(), false),
            new HeaderSort(Loc["common.email"], filter.IsEmailAsc, () => SortByEmail(), false)
        });
        // .Value takes the plain text from the localizer entry because these parameters take
        // strings.
        grid.AddComponentParameter(12, "LoadingMessage", Loc["common.loadingDots"].Value);
        grid.AddComponentParameter(13, "NoRecordsMessage", Loc["common.userList.noUser"].Value);
        // Passed through to the grid as the breakpoint setting.
        grid.AddComponentParameter(14, "Breakpoint", Breakpoint.Sm);
        grid.AddComponentParameter(15, "RowClass", "cursor-default");
        // The toolbar shows the localized "assigned users" label followed by the user count in
        // larger type.
        grid.AddAttribute(16, "ToolBarContent", (RenderFragment)(toolbar =>
        {
            toolbar.OpenElement(17, "div");
            toolbar.AddAttribute(18, "class", "d-flex flex-column flex-1");
            toolbar.OpenElement(20, "div");
            toolbar.AddAttribute(21, "class", "d-flex flex-row mt-3 mb-3");
            toolbar.OpenComponent<MudText>(23);
            toolbar.AddComponentParameter(24, "Typo", Typo.body2);
            toolbar.AddComponentParameter(25, "Class", "ml-5 mr-3");
            toolbar.AddAttribute(26, "ChildContent", (RenderFragment)(text => text.AddContent(27, Loc["common.assignedUsers"].Value)));
            toolbar.CloseComponent();
            toolbar.OpenComponent<MudText>(29);
            toolbar.AddComponentParameter(30, "Typo", Typo.h5);
            // Users.Count is read when the toolbar renders. With three users in the list it shows
            // 3, and it changes only after the component re-renders.
            toolbar.AddAttribute(31, "ChildContent", (RenderFragment)(text => text.AddContent(32, Users.Count)));
            toolbar.CloseComponent();
            toolbar.CloseElement();
            toolbar.CloseElement();
        }));
        // Columns are built in a separate method so the grid body stays readable. The fragment
        // runs each time the grid renders its columns.
        grid.AddAttribute(33, "Columns", (RenderFragment)BuildColumns);
        grid.CloseComponent();
    }

    /// <summary>
    /// Defines four columns in order: name, email, role and an untitled actions column. Each of the
    /// first three has a sortable MyHeader that is disabled while IsLoading. Its Value shows the
    /// current direction from filter, and its SortAction calls the matching sort method.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder columns)
    {
        columns.OpenComponent<MyColumn<User>>(34);
        // Field is a string literal, so renaming the User property won't raise a compile-time
        // error here.
        columns.AddComponentParameter(35, "Field", "DisplayName");
        columns.AddComponentParameter(36, "Title", Loc["support.user.name"].Value);
        // Names are kept on one line, while emails in the next column may wrap.
        columns.AddComponentParameter(37, "CellClass", "no-wrap");
        columns.AddAttribute(38, "HeaderTemplate", (RenderFragment<MyHeaderContext<User>>)(context => header =>
        {
            header.OpenComponent<MyHeader>(39);
            header.AddComponentParameter(40, "Title", Loc["support.user.name"].Value);
            header.AddComponentParameter(41, "Disabled", IsLoading);
            // Creating the callback with this as receiver makes Blazor re-render this component
            // after SortByName runs, so the header's Value shows the new direction.
            header.AddComponentParameter(42, "SortAction", EventCallback.Factory.Create(this, SortByName));
            header.AddComponentParameter(43, "Value", filter.IsNameAsc);
            header.AddComponentParameter(44, "Sortable", true);
            header.CloseComponent();
        }));
        columns.CloseComponent();

        columns.OpenComponent<MyColumn<User>>(46);
        columns.AddComponentParameter(47, "Field", "Email");
        columns.AddComponentParameter(48, "Title", Loc["common.email"].Value);
        columns.AddComponentParameter(49, "CellClass", "wrap");
        columns.AddAttribute(50, "HeaderTemplate", (RenderFragment<MyHeaderContext<User>>)(context => header =>
        {
            header.OpenComponent<MyHeader>(51);
            header.AddComponentParameter(52, "Title", Loc["common.email"].Value);
            header.AddComponentParameter(53, "Disabled", IsLoading);
            // Same pattern as the name header, but bound to SortByEmail and filter.IsEmailAsc.
            header.AddComponentParameter(54, "SortAction", EventCallback.Factory.Create(this, SortByEmail));
            header.AddComponentParameter(55, "Value", filter.IsEmailAsc);
            header.AddComponentParameter(56, "Sortable", true);
            header.CloseComponent();
        }));
        columns.CloseComponent();

        columns.OpenComponent<MyColumn<User>>(58);
        columns.AddComponentParameter(59, "Field", "Role");
        columns.AddComponentParameter(60, "Title", Loc["support.user.role"].Value);
        columns.AddAttribute(61, "HeaderTemplate", (RenderFragment<MyHeaderContext<User>>)(context => header =>
        {
            header.OpenComponent<MyHeader>(62);
            header.AddComponentParameter(63, "Title", Loc["support.user.role"].Value);
            header.AddComponentParameter(64, "Disabled", IsLoading);
            // Same pattern again for roles. Role sorting is reachable only from this header,
            // because the mobile sort list has no role entry.
            header.AddComponentParameter(65, "SortAction", EventCallback.Factory.Create(this, SortByRole));
            header.AddComponentParameter(66, "Value", filter.IsRoleAsc);
            header.AddComponentParameter(67, "Sortable", true);
            header.CloseComponent();
        }));
        // A row in Edit state shows a multi-select of roles instead of the read-only text; the
        // early return keeps the two from both rendering.
        columns.AddAttribute(68, "CellTemplate", (RenderFragment<MyCellContext<User>>)(context => cell =>
        {
            if (context.Item.State == ItemState.Edit)
            {
                cell.OpenComponent<MudSelect<UserRole>>(69);
                cell.AddComponentParameter(70, "Required", true);
                cell.AddComponentParameter(71, "RequiredError", Loc["common.addUsers.roleRequired"].Value);
                cell.AddComponentParameter(72, "Margin", Margin.Dense);
                // The lambda captures this row's User, so a change in the select goes to
                // SelectedValueChanged with the user being edited, not another row.
                cell.AddComponentParameter(73, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<UserRole>>(this, v => SelectedValueChanged(context.Item, v)));
                cell.AddComponentParameter(74, "MultiSelection", true);
                // The select starts with the roles split out of the user's stored Role value by
                // RoleExtensions.ToSplittedRole.
                cell.AddComponentParameter(75, "SelectedValues", RoleExtensions.ToSplittedRole(context.Item.Role));
                cell.AddComponentParameter(76, "Label", Loc["common.user.role"].Value);
                cell.AddComponentParameter(77, "Variant", Variant.Outlined);
                cell.AddAttribute(78, "ChildContent", (RenderFragment)(items =>
                {
                    // One option is rendered per PossibleRoles entry. Every iteration reuses the
                    // same sequence numbers, so Blazor matches options by position within the
                    // loop.
                    foreach (var pr in PossibleRoles)
                    {
                        items.OpenComponent<MudSelectItem<UserRole>>(79);
                        items.AddComponentParameter(80, "Value", pr.Value);
                        // On a row where IsMyAdmin is true, every option that
                        // RoleExtensions.IsAdmin marks as admin is disabled. That role can't be
                        // toggled from this select.
                        items.AddComponentParameter(81, "Disabled", IsMyAdmin(context.Item) && RoleExtensions.IsAdmin(pr.Value));
                        items.AddAttribute(82, "ChildContent", (RenderFragment)(label => label.AddContent(83, pr.Label)));
                        items.CloseComponent();
                    }
                }));
                cell.CloseComponent();
                return;
            }

            cell.OpenComponent<MudText>(84);
            cell.AddComponentParameter(85, "Class", "roles-overflow");
            cell.AddComponentParameter(86, "Typo", Typo.body1);
            // In every state other than Edit, the role is shown as the localized text from
            // GetUserRoleString, styled to handle overflow.
            cell.AddAttribute(87, "ChildContent", (RenderFragment)(text => text.AddContent(88, RoleExtensions.GetUserRoleString(context.Item.Role, Loc))));
            cell.CloseComponent();
        }));
        columns.CloseComponent();

        // The actions column has no Field or Title. It only renders buttons through its cell
        // template.
        columns.OpenComponent<MyColumn<User>>(90);
        columns.AddAttribute(91, "CellTemplate", (RenderFragment<MyCellContext<User>>)(context => cell =>
        {
            cell.OpenElement(92, "div");
            cell.AddAttribute(93, "class", "pr-md-4 mr-n2 mr-sm-0 buttons");
            // Non-admins get an empty div in every row, so no edit or delete control is ever
            // rendered for them.
            if (IsAdmin())
            {
                // Edit and Saving share the progress button, so it stays in place while a save is
                // running. Example: a row in Saving shows the "saving" spinner here, and its
                // delete button is disabled.
                if (context.Item.State == ItemState.Edit || context.Item.State == ItemState.Saving)
                {
                    cell.OpenComponent<MyProgressButton>(95);
                    cell.AddComponentParameter(96, "Loading", context.Item.State == ItemState.Saving);
                    cell.AddComponentParameter(97, "LoadingText", Loc["common.button.saving"].Value);
                    cell.AddComponentParameter(98, "Class", "mr-3");
                    cell.AddComponentParameter(99, "Style", "min-width:115px;");
                    // Disabled whenever CanSave returns false for the row, in both Edit and
                    // Saving.
                    cell.AddComponentParameter(100, "Disabled", !CanSave(context.Item));
                    cell.AddComponentParameter(101, "Variant", Variant.Filled);
                    cell.AddComponentParameter(102, "Color", Color.Primary);
                    // One click handler covers both actions. SaveOrCancelAsync receives the row,
                    // and the label below shows which action applies.
                    cell.AddComponentParameter(103, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SaveOrCancelAsync(context.Item)));
                    // Shows "cancel" when CanCancel is true for the row and "save" otherwise, read
                    // again on each render.
                    cell.AddAttribute(104, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(105, (CanCancel(context.Item) ? Loc["common.button.cancel"] : Loc["common.button.save"]).Value)));
                    cell.CloseComponent();
                }
                else
                {
                    // Outside Edit and Saving, a plain text button opens role editing. It is
                    // disabled while the row is Deleting so a row being removed can't enter Edit.
                    cell.OpenComponent<MudButton>(106);
                    cell.AddComponentParameter(107, "Class", "mr-3");
                    cell.AddComponentParameter(108, "Variant", Variant.Text);
                    cell.AddComponentParameter(109, "Disabled", context.Item.State == ItemState.Deleting);
                    cell.AddComponentParameter(110, "DropShadow", false);
                    cell.AddComponentParameter(111, "Color", Color.Primary);
                    // EditRoles gets the row's User. The callback is bound to this component, so
                    // the row re-renders, presumably into the Edit layout above.
                    cell.AddComponentParameter(112, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditRoles(context.Item)));
                    cell.AddAttribute(113, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<MudText>(114);
                        content.AddComponentParameter(115, "Class", "mr-2");
                        content.AddComponentParameter(116, "Typo", Typo.h3);
                        content.AddAttribute(117, "ChildContent", (RenderFragment)(text => text.AddContent(118, Loc["common.userList.editRole"].Value)));
                        content.CloseComponent();
                        content.OpenComponent<MudIcon>(120);
                        content.AddComponentParameter(121, "Icon", EditIcon);
                        content.AddComponentParameter(122, "ViewBox", "0 0 20 19");
                        content.CloseComponent();
                    }));
                    cell.CloseComponent();
                }

                // The delete button is rendered for admins in every state. It shows a spinner
                // while Deleting and is disabled while Saving or when IsMyAdmin is true for the
                // row.
                cell.OpenComponent<MyProgressButton>(123);
                cell.AddComponentParameter(124, "Loading", context.Item.State == ItemState.Deleting);
                cell.AddComponentParameter(125, "LoadingText", Loc["common.button.deleting"].Value);
                cell.AddComponentParameter(126, "Disabled", context.Item.State == ItemState.Saving || IsMyAdmin(context.Item));
                cell.AddComponentParameter(127, "Class", "mud-button-text-error-lighten");
                cell.AddComponentParameter(128, "Variant", Variant.Text);
                cell.AddComponentParameter(129, "DropShadow", false);
                // Clicking opens a confirmation dialog through the base class instead of calling
                // DeleteUsersAsync directly.
                cell.AddComponentParameter(130, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenComfirmDialogAsync(context.Item)));
                cell.AddAttribute(131, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<MudText>(132);
                    content.AddComponentParameter(133, "Class", "mr-2");
                    content.AddComponentParameter(134, "Typo", Typo.h3);
                    content.AddAttribute(135, "ChildContent", (RenderFragment)(text => text.AddContent(136, Loc["common.userList.removeUser"].Value)));
                    content.CloseComponent();
                    content.OpenComponent<MudIcon>(138);
                    content.AddComponentParameter(139, "Icon", DeleteIcon);
                    // The delete icon's SVG sets no colour itself, so both stroke and fill are set
                    // to currentColor here to follow the button's error-lighten text colour.
                    content.AddComponentParameter(140, "Style", "stroke:currentColor; fill:currentColor");
                    content.AddComponentParameter(141, "ViewBox", "0 0 78 92");
                    content.CloseComponent();
                }));
                cell.CloseComponent();
            }
            cell.CloseElement();
        }));
        columns.CloseComponent();
    }

    /// <summary>
    /// Group-specific values that override the base class's BaseUrl and BaseCacheKey properties.
    /// </summary>
    protected override string BaseUrl { get; set; } = "groups";
    protected override string BaseCacheKey { get; set; } = "group";

}
