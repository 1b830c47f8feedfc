/*
 * Renders the desktop shell around the routed page: an app bar, a drawer that is always open with
 * navigation links, and a main area that lays a blur layer and a spinner over the page while
 * IsLoading is true. The whole layout sits inside a named cascading ScreenType value, which a
 * subclass can change by overriding the property. The DT control link depends on the user's
 * application roles, so the layout subscribes to role changes on init, re-renders when they arrive
 * and unsubscribes on dispose.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Resources;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Menu;
using Torrinix.AdminPortal.Shared.Components.Notifications;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.Localization;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared;

/// <summary>
/// The layout on large screens: an app bar with the logo, the notifications, the user menu and the
/// language selector, a navigation drawer that stays open (devices, groups, supports, and DT control
/// for application administrators), and the page under the loading overlay. Pages get <see cref="ScreenType"/> as the
/// cascading value named "ScreenType".
/// </summary>
public class LayoutDesktop : LayoutComponentBase, IDisposable
{
    [Inject] private IStringLocalizer<SelmelixResources> Loc { get; set; }
    [Inject] private IUserRoleStore UserRoleStore { get; set; }

    /// <summary>
    /// The loading overlay is shown only while this is true.
    /// </summary>
    [Parameter] public bool IsLoading { get; set; }

    /// <summary>
    /// The screen type cascaded to the pages.
    /// </summary>
    protected virtual ScreenType ScreenType => ScreenType.Desktop;

    /// <summary>
    /// Roles that are still null, as before the store has them, count as not admin through the ==
    /// true comparison.
    /// </summary>
    private bool IsApplicationAdmin => UserRoleStore.UserApplicationRoles?.IsRole(UserRole.ApplicationAdmin) == true;

    protected override void OnInitialized()
    {
        // Paired with Dispose. Without the unsubscribe, the store's event would keep a reference
        // to this layout and call StateHasChanged on it after it is removed.
        UserRoleStore.OnUserApplicationRolesChanged += OnRolesChanged;
    }

    public void Dispose()
    {
        UserRoleStore.OnUserApplicationRolesChanged -= OnRolesChanged;
    }

    /// <summary>
    /// InvokeAsync puts the re-render on the renderer's dispatcher whichever context raises the
    /// event.
    /// </summary>
    private void OnRolesChanged() => InvokeAsync(StateHasChanged);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "layout-desktop");

        // A named cascade: only cascading parameters that ask for the name "ScreenType" receive
        // this value.
        builder.OpenComponent<CascadingValue<ScreenType>>(2);
        builder.AddComponentParameter(3, "Value", ScreenType);
        builder.AddComponentParameter(4, "Name", "ScreenType");
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(cascade =>
        {
            cascade.OpenComponent<MudLayout>(6);
            cascade.AddComponentParameter(7, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<MudAppBar>(8);
                layout.AddComponentParameter(9, "Elevation", 0);
                layout.AddComponentParameter(10, "ChildContent", (RenderFragment)(appBar =>
                {
                    appBar.OpenComponent<MudImage>(11);
                    appBar.AddComponentParameter(12, "Src", "images/logo-menu2.png");
                    appBar.AddComponentParameter(13, "ObjectFit", ObjectFit.ScaleDown);
                    appBar.CloseComponent();

                    appBar.OpenComponent<MudSpacer>(14);
                    appBar.CloseComponent();

                    appBar.OpenComponent<NotificationButton>(15);
                    appBar.CloseComponent();

                    appBar.OpenComponent<UserMenu>(16);
                    appBar.CloseComponent();

                    appBar.OpenComponent<CultureSelector>(17);
                    appBar.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<MudDrawer>(17);
                // Open is fixed to true with the Persistent variant, so nothing in this layout
                // ever closes the drawer.
                layout.AddComponentParameter(18, "Open", true);
                layout.AddComponentParameter(19, "Variant", DrawerVariant.Persistent);
                layout.AddComponentParameter(20, "ClipMode", DrawerClipMode.Always);
                layout.AddComponentParameter(21, "Elevation", 1);
                layout.AddComponentParameter(22, "ChildContent", (RenderFragment)(drawer =>
                {
                    drawer.OpenComponent<MudNavMenu>(23);
                    drawer.AddComponentParameter(24, "Color", Color.Info);
                    drawer.AddComponentParameter(25, "ChildContent", (RenderFragment)(menu =>
                    {
                        // Links use Prefix matching, so a page at devices/123, for example, keeps
                        // the devices link highlighted.
                        AddNavLink(menu, 26, "devices", Loc["devices"].Value);
                        AddNavLink(menu, 27, "groups", Loc["groups"].Value);
                        AddNavLink(menu, 28, "supports", Loc["support.title"].Value);
                        // Checked on every render, which is why role changes call StateHasChanged.
                        if (IsApplicationAdmin)
                        {
                            AddNavLink(menu, 29, "dtcontrol", Loc["dtcontrol"].Value);
                        }
                    }));
                    drawer.CloseComponent();
                }));
                layout.CloseComponent();

                layout.OpenComponent<MudMainContent>(30);
                layout.AddComponentParameter(31, "ChildContent", (RenderFragment)(main =>
                {
                    main.OpenElement(32, "div");
                    main.AddAttribute(33, "class", "main-content");
                    // The blur layer and spinner are added beside the container, and Body is
                    // always rendered, so the page's components stay in place while loading
                    // toggles.
                    if (IsLoading)
                    {
                        main.OpenElement(34, "div");
                        main.AddAttribute(35, "class", "loading-blur");
                        main.CloseElement();
                        main.OpenComponent<LoadingSpinner>(36);
                        main.CloseComponent();
                    }
                    main.OpenComponent<MudContainer>(37);
                    // MaxWidth.False leaves the container without a width limit, so pages use the
                    // full width beside the drawer.
                    main.AddComponentParameter(38, "MaxWidth", MaxWidth.False);
                    main.AddComponentParameter(39, "Class", "d-flex flex-column flex-grow-1 pt-4 pb-4");
                    main.AddComponentParameter(40, "ChildContent", Body);
                    main.CloseComponent();
                    main.CloseElement();
                }));
                layout.CloseComponent();
            }));
            cascade.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }

    /// <summary>
    /// Each link opens a region at its own sequence number, so the inner numbers 0 to 8 repeat
    /// across links without clashing in the diff. Adding or leaving out the admin link therefore
    /// does not shift the others.
    /// </summary>
    private static void AddNavLink(RenderTreeBuilder menu, int sequence, string href, string text)
    {
        menu.OpenRegion(sequence);
        menu.OpenComponent<MudNavLink>(0);
        menu.AddComponentParameter(1, "Class", "menu-link");
        menu.AddComponentParameter(2, "Href", href);
        menu.AddComponentParameter(3, "Match", NavLinkMatch.Prefix);
        menu.AddComponentParameter(4, "ChildContent", (RenderFragment)(link =>
        {
            link.OpenComponent<MudText>(5);
            link.AddComponentParameter(6, "Typo", Typo.h2);
            // The text is captured by the lambda, so each link renders its own label.
            link.AddComponentParameter(7, "ChildContent", (RenderFragment)(t => t.AddContent(8, text)));
            link.CloseComponent();
        }));
        menu.CloseComponent();
        menu.CloseRegion();
    }
}
