/*
 * Renders, only for an authorized user, a MudMenu opened from the user's avatar. The open menu
 * lists the avatar with the user's name, a full-width logout button, and the portal and SDK
 * version lines, with dividers between the parts. The render tree is built by hand, and the logout
 * action and version text come from UserMenuBase. Sequence numbers are fixed literals that let
 * Blazor's diff match frames between renders, so they must stay constant; gaps in the numbering
 * are harmless.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Menu;

public class UserMenu : UserMenuBase
{
    /// <summary>
    /// Inline SVG markup passed to the logout button as its StartIcon.
    /// </summary>
    private const string LogoutIcon = "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M6 14H3.33333C2.97971 14 2.64057 13.8595 2.39052 13.6095C2.14048 13.3594 2 13.0203 2 12.6667V3.33333C2 2.97971 2.14048 2.64057 2.39052 2.39052C2.64057 2.14048 2.97971 2 3.33333 2H6\" stroke=\"black\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M6 14H3.33333C2.97971 14 2.64057 13.8595 2.39052 13.6095C2.14048 13.3594 2 13.0203 2 12.6667V3.33333C2 2.97971 2.14048 2.64057 2.39052 2.39052C2.64057 2.14048 2.97971 2 3.33333 2H6\" stroke=\"#FC5F5F\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M10.666 11.3337L13.9993 8.00033L10.666 4.66699\" stroke=\"black\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M10.666 11.3337L13.9993 8.00033L10.666 4.66699\" stroke=\"#FC5F5F\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M14 8H6\" stroke=\"black\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M14 8H6\" stroke=\"#FC5F5F\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n</svg>\r\n";

    [Inject]
    NavigationManager Navigation { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // AuthorizeView renders the Authorized fragment only for an authorized user; with no other
        // fragment set, nothing appears otherwise.
        builder.OpenComponent<AuthorizeView>(0);
        builder.AddAttribute(1, "Authorized", (RenderFragment<AuthenticationState>)(context => menuBuilder =>
        {
            menuBuilder.OpenElement(2, "div");
            menuBuilder.AddAttribute(3, "class", "user-menu");
            menuBuilder.AddAttribute(4, "id", "user-menu");
            menuBuilder.OpenComponent<MudMenu>(5);
            // AnchorOrigin is the point on the avatar and TransformOrigin the point on the popup:
            // the popup's top-right corner is placed at the avatar's bottom-left, so the menu
            // opens below and to the left.
            menuBuilder.AddComponentParameter(6, "AnchorOrigin", Origin.BottomLeft);
            menuBuilder.AddComponentParameter(7, "TransformOrigin", Origin.TopRight);
            menuBuilder.AddComponentParameter(8, "Class", "user-name");
            // ActivatorContent is what stays visible while the menu is closed and what the user
            // activates to open ChildContent.
            menuBuilder.AddAttribute(9, "ActivatorContent", (RenderFragment)(activatorBuilder =>
            {
                activatorBuilder.OpenComponent<UserAvatarAndName>(10);
                // The name is passed with NameVisible false, so the closed menu shows the avatar
                // without the name text.
                activatorBuilder.AddComponentParameter(11, "Name", context.User.Identity!.Name);
                activatorBuilder.AddComponentParameter(12, "SizeInitials", Size.Medium);
                activatorBuilder.AddComponentParameter(13, "NameVisible", false);
                activatorBuilder.CloseComponent();
            }));
            menuBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<MudText>(15);
                contentBuilder.AddComponentParameter(16, "Class", "ma-3");
                // The min-width keeps the popup at least 164px wide regardless of the name's
                // length.
                contentBuilder.AddComponentParameter(17, "Style", "min-width:164px;");
                contentBuilder.AddComponentParameter(18, "id", "user-avatar");
                contentBuilder.AddAttribute(19, "ChildContent", (RenderFragment)(avatarBuilder =>
                {
                    avatarBuilder.OpenComponent<UserAvatarAndName>(20);
                    avatarBuilder.AddComponentParameter(21, "Name", context.User.Identity!.Name);
                    avatarBuilder.AddComponentParameter(22, "NameClass", "UserName");
                    // The settings are the reverse of the activator's: InitialsVisible is false
                    // here and the name gets the UserName class.
                    avatarBuilder.AddComponentParameter(23, "InitialsVisible", false);
                    avatarBuilder.CloseComponent();
                }));
                contentBuilder.CloseComponent();

                contentBuilder.OpenComponent<MudDivider>(25);
                contentBuilder.CloseComponent();

                contentBuilder.OpenElement(27, "div");
                contentBuilder.AddAttribute(28, "class", "d-flex flex-column justify-center align-start");
                contentBuilder.OpenComponent<MudButton>(29);
                // FullWidth stretches the logout button across the menu.
                contentBuilder.AddComponentParameter(30, "FullWidth", true);
                contentBuilder.AddComponentParameter(31, "id", "logout");
                contentBuilder.AddComponentParameter(32, "Class", "logout-btn");
                contentBuilder.AddComponentParameter(33, "DropShadow", false);
                // Creating the callback with this as receiver makes the menu re-render after
                // Logout runs.
                contentBuilder.AddComponentParameter(34, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Logout));
                contentBuilder.AddComponentParameter(35, "Variant", Variant.Text);
                contentBuilder.AddComponentParameter(36, "StartIcon", LogoutIcon);
                contentBuilder.AddAttribute(37, "ChildContent", (RenderFragment)(buttonBuilder =>
                {
                    buttonBuilder.OpenComponent<MudText>(38);
                    buttonBuilder.AddComponentParameter(39, "Class", "logout-label");
                    buttonBuilder.AddAttribute(40, "ChildContent", (RenderFragment)(labelBuilder =>
                    {
                        labelBuilder.AddContent(41, Loc["logout"].Value);
                    }));
                    buttonBuilder.CloseComponent();
                }));
                contentBuilder.CloseComponent();
                // Closes the div around the logout button; the dividers and version lines follow
                // as siblings in the menu content.
                contentBuilder.CloseElement();

                contentBuilder.OpenComponent<MudDivider>(43);
                contentBuilder.CloseComponent();

                // The ids admin-version and torrinix-version are also used by the dropdown variant,
                // so the two menus should not render on one page together.
                contentBuilder.OpenComponent<MudText>(45);
                contentBuilder.AddComponentParameter(46, "Class", "build-version");
                contentBuilder.AddComponentParameter(47, "id", "admin-version");
                contentBuilder.AddAttribute(48, "ChildContent", (RenderFragment)(versionBuilder =>
                {
                    versionBuilder.AddContent(49, GetBuildVersion());
                }));
                contentBuilder.CloseComponent();

                // A divider separates the portal version from the SDK version, which the
                // expansion-panel variant does not do.
                contentBuilder.OpenComponent<MudDivider>(51);
                contentBuilder.CloseComponent();

                contentBuilder.OpenComponent<MudText>(53);
                contentBuilder.AddComponentParameter(54, "Class", "build-version");
                contentBuilder.AddComponentParameter(55, "id", "torrinix-version");
                contentBuilder.AddAttribute(56, "ChildContent", (RenderFragment)(versionBuilder =>
                {
                    versionBuilder.AddContent(57, GetTorrinixVersion());
                }));
                contentBuilder.CloseComponent();
            }));
            menuBuilder.CloseComponent();
            menuBuilder.CloseElement();
        }));
        builder.CloseComponent();
    }
}
