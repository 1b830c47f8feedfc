/*
 * Renders, only for an authorized user, a collapsible panel. Its header shows the user's avatar
 * beside the user's name, and its body holds a logout button and two version lines. The render
 * tree is built by hand rather than from markup, using Logout, GetBuildVersion and
 * GetTorrinixVersion from UserMenuBase. Sequence numbers are fixed literals that Blazor's diff
 * uses to match frames between renders, so each must stay constant; gaps in the numbering are
 * harmless.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Menu;

public class UserDropdownMenu : UserMenuBase
{
    /// <summary>
    /// Inline SVG markup handed to the logout MudButton as its StartIcon.
    /// </summary>
    private const string LogoutIcon = "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M6 14H3.33333C2.97971 14 2.64057 13.8595 2.39052 13.6095C2.14048 13.3594 2 13.0203 2 12.6667V3.33333C2 2.97971 2.14048 2.64057 2.39052 2.39052C2.64057 2.14048 2.97971 2 3.33333 2H6\" stroke=\"black\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M6 14H3.33333C2.97971 14 2.64057 13.8595 2.39052 13.6095C2.14048 13.3594 2 13.0203 2 12.6667V3.33333C2 2.97971 2.14048 2.64057 2.39052 2.39052C2.64057 2.14048 2.97971 2 3.33333 2H6\" stroke=\"#FC5F5F\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M10.666 11.3337L13.9993 8.00033L10.666 4.66699\" stroke=\"black\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M10.666 11.3337L13.9993 8.00033L10.666 4.66699\" stroke=\"#FC5F5F\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M14 8H6\" stroke=\"black\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M14 8H6\" stroke=\"#FC5F5F\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n</svg>\r\n";

    [Inject]
    NavigationManager Navigation { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // AuthorizeView renders the Authorized fragment only when the current user is authorized;
        // since no other fragment is set, nothing is rendered otherwise.
        builder.OpenComponent<AuthorizeView>(0);
        // The fragment receives the AuthenticationState as context, and its User.Identity.Name
        // feeds both the avatar and the visible name.
        builder.AddAttribute(1, "Authorized", (RenderFragment<AuthenticationState>)(context => menuBuilder =>
        {
            menuBuilder.OpenElement(2, "div");
            menuBuilder.AddAttribute(3, "class", "user-dropdown-menu");
            // TitleContent is the always-visible header of the MudExpansionPanel, and ChildContent
            // is the part that expands.
            menuBuilder.OpenComponent<MudExpansionPanel>(5);
            menuBuilder.AddAttribute(6, "TitleContent", (RenderFragment)(titleBuilder =>
            {
                titleBuilder.OpenComponent<MudStack>(7);
                // Row lays the avatar and the name side by side, and the align-center class lines
                // them up vertically.
                titleBuilder.AddComponentParameter(8, "Row", true);
                titleBuilder.AddComponentParameter(9, "Class", "align-center");
                titleBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(stackBuilder =>
                {
                    stackBuilder.OpenComponent<UserAvatarAndName>(11);
                    // The avatar component gets the name with NameVisible false; the readable name
                    // comes from the MudText that follows.
                    stackBuilder.AddComponentParameter(12, "Name", context.User.Identity!.Name);
                    stackBuilder.AddComponentParameter(13, "SizeInitials", Size.Medium);
                    stackBuilder.AddComponentParameter(14, "NameVisible", false);
                    stackBuilder.CloseComponent();

                    stackBuilder.OpenComponent<MudText>(16);
                    stackBuilder.AddComponentParameter(17, "Align", Align.Center);
                    stackBuilder.AddAttribute(18, "ChildContent", (RenderFragment)(nameBuilder =>
                    {
                        nameBuilder.AddContent(19, context.User.Identity!.Name);
                    }));
                    stackBuilder.CloseComponent();
                }));
                titleBuilder.CloseComponent();
            }));
            menuBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenElement(21, "div");
                contentBuilder.AddAttribute(22, "class", "d-flex-mobile flex-column justify-center align-start");
                contentBuilder.OpenComponent<MudButton>(24);
                contentBuilder.AddComponentParameter(25, "id", "logout");
                contentBuilder.AddComponentParameter(26, "Class", "logout-btn");
                contentBuilder.AddComponentParameter(27, "DropShadow", false);
                // Creating the callback with this as receiver makes this component re-render after
                // Logout runs.
                contentBuilder.AddComponentParameter(28, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Logout));
                contentBuilder.AddComponentParameter(29, "Variant", Variant.Text);
                contentBuilder.AddComponentParameter(30, "StartIcon", LogoutIcon);
                contentBuilder.AddComponentParameter(31, "IconSize", (Size?)Size.Large);
                contentBuilder.AddAttribute(32, "ChildContent", (RenderFragment)(buttonBuilder =>
                {
                    buttonBuilder.OpenComponent<MudText>(33);
                    buttonBuilder.AddComponentParameter(34, "Class", "logout-txt");
                    buttonBuilder.AddAttribute(35, "ChildContent", (RenderFragment)(labelBuilder =>
                    {
                        labelBuilder.AddContent(36, Loc["logout"].Value);
                    }));
                    buttonBuilder.CloseComponent();
                }));
                contentBuilder.CloseComponent();
                // Closes the div around the logout button; the version lines below sit directly in
                // the panel body, outside it.
                contentBuilder.CloseElement();

                contentBuilder.OpenComponent<MudText>(38);
                contentBuilder.AddComponentParameter(39, "Class", "build-version ma-0");
                contentBuilder.AddComponentParameter(40, "id", "admin-version");
                contentBuilder.AddAttribute(41, "ChildContent", (RenderFragment)(versionBuilder =>
                {
                    versionBuilder.AddContent(42, GetBuildVersion());
                }));
                contentBuilder.CloseComponent();

                contentBuilder.OpenComponent<MudText>(44);
                contentBuilder.AddComponentParameter(45, "Class", "build-version ma-0");
                contentBuilder.AddComponentParameter(46, "id", "torrinix-version");
                contentBuilder.AddAttribute(47, "ChildContent", (RenderFragment)(versionBuilder =>
                {
                    versionBuilder.AddContent(48, GetTorrinixVersion());
                }));
                contentBuilder.CloseComponent();
            }));
            // Closing mirrors the opening order: the panel component first, then the wrapping div.
            menuBuilder.CloseComponent();
            menuBuilder.CloseElement();
        }));
        builder.CloseComponent();
    }
}
