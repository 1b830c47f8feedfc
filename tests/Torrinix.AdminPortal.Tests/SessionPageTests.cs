using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using Torrinix.AdminPortal.Authentication;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Authentication;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Users;
using Torrinix.AdminPortal.Shared;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Menu;
using Torrinix.Service.Tests;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The session around the pages (reconnection, logout, terms of use, error snackbar, language) rendered with the portal's services against the service stand-in.</summary>
[Collection(PortalPagesCollection.Name)]
public class SessionPageTests(ServiceHarness harness)
{
    [Fact]
    public async Task A_dropped_connection_is_replaced_by_a_new_one_and_the_page_reloads_on_it()
    {
        await ActorSeed.EnsureAsync(harness);
        var other = await harness.SignInAsync(ServiceHarness.ReaderUserName, ServiceHarness.ReaderPassword);
        await using var portal = await PortalPages.CreateAsync(harness);
        var appData = portal.Services.GetRequiredService<AppData>();
        var navigation = portal.Services.GetRequiredService<BunitNavigationManager>();
        var startingGroupRoles = appData.UserGroupRoles;
        var layout = portal.Render<MainLayout>();
        // Connected once the group roles that the connection loads have replaced the empty set the portal starts with.
        portal.WaitFor(layout, () => Assert.True(portal.Services.GetRequiredService<IAuthenticationService>().IsAuthentified()
            && appData.UserGroupRoles != startingGroupRoles));
        var dropped = appData.GraphClient;

        // The socket goes away under the client the portal holds; the next call that needs it fails and reconnects.
        await portal.Services.GetRequiredService<TorrinixWebContextProvider>().CleanTorrinixGraphAsync();
        await portal.Services.GetRequiredService<IUserService>().GetUserAsync(other.PrincipalId);

        // The reconnection is this call's, or that of another part of the layout that met the dropped socket first.
        portal.WaitFor(layout, () => Assert.False(appData.ReconnectionStarted));
        Assert.NotSame(dropped, appData.GraphClient);
        portal.WaitFor(layout, () => Assert.Contains(navigation.History, entry => entry.Options.ForceLoad));
        Assert.Equal("Portal Reader", (await portal.Services.GetRequiredService<IUserService>().GetUserAsync(other.PrincipalId)).DisplayName);
    }

    [Fact]
    public async Task The_user_menu_logs_out_and_returns_to_the_login_page()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var popovers = portal.Render<MudPopoverProvider>();
        var menu = portal.Render<UserMenu>();

        menu.Find(".mud-menu-activator").Click();
        portal.WaitFor(popovers, () => popovers.Find("#logout"));
        popovers.Find("#logout").Click();

        var navigation = portal.Services.GetRequiredService<BunitNavigationManager>();
        portal.WaitFor(menu, () => Assert.EndsWith("/authentication/logout", navigation.Uri));
        Assert.EndsWith("/login", navigation.History.First().StateFromJson<InteractiveRequestOptions>()!.ReturnUrl);
        // The sign-in service ends the session and sends the browser back with the state the portal's sign-out waits for.
        using var signIn = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = harness.BaseAddress };
        var back = $"{harness.BaseAddress}authentication/logout-callback";
        using var ended = await signIn.GetAsync($"connect/endsession?post_logout_redirect_uri={Uri.EscapeDataString(back)}&state=abc123");
        Assert.Equal(new Uri($"{back}?state=abc123"), ended.Headers.Location);
    }

    [Fact]
    public async Task Declining_the_terms_of_use_logs_out_and_accepting_them_keeps_them_accepted_after_a_reload()
    {
        await ActorSeed.EnsureAsync(harness);
        Task<PortalPages.Portal> SignInAsync() => PortalPages.CreateAsync(harness, ServiceHarness.ReaderUserName, ServiceHarness.ReaderPassword);

        // A user who has never accepted them is asked at sign-in; declining signs out.
        await using (var portal = await SignInAsync())
        {
            var layout = portal.Render<MainLayout>();
            portal.WaitFor(layout, () => layout.Find(".terms-dialog .term-btn-cancel"));
            layout.Find(".terms-dialog .term-btn-cancel").Click();
            var navigation = portal.Services.GetRequiredService<BunitNavigationManager>();
            portal.WaitFor(layout, () => Assert.EndsWith("/authentication/logout", navigation.Uri));
        }

        // Asked again at the next sign-in; accepting closes the dialog.
        await using (var portal = await SignInAsync())
        {
            var layout = portal.Render<MainLayout>();
            portal.WaitFor(layout, () => layout.Find("#confirm-accept-button"));
            layout.Find(".terms-dialog input[type=checkbox]").Change(true);
            layout.Find("#confirm-accept-button").Click();
            portal.WaitFor(layout, () => Assert.Empty(layout.FindAll(".terms-dialog")));
        }

        // After a reload the profile holds the accepted version and no dialog comes.
        await using (var portal = await SignInAsync())
        {
            var layout = portal.Render<MainLayout>();
            Assert.Equal("V1", (await portal.Services.GetRequiredService<IUserService>().GetMyProfileAsync()).UserAcceptedTermsVersion);
            Assert.Empty(layout.FindAll(".terms-dialog"));
        }
    }

    [Fact]
    public async Task An_error_published_on_the_event_bus_is_shown_in_a_snackbar()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var snackbars = portal.Render<MudSnackbarProvider>();
        portal.Render<Error>();

        portal.Services.GetRequiredService<IEventbusService>().Publish(new ErrorEvent { Ex = new InvalidOperationException("The station did not answer."), DisplaySnack = true });

        portal.WaitFor(snackbars, () => Assert.Contains("The station did not answer.", snackbars.Markup));
    }

    [Fact]
    public async Task Choosing_a_language_stores_it_in_the_browser_and_reloads()
    {
        await using var portal = await PortalPages.CreateAsync(harness);
        var popovers = portal.Render<MudPopoverProvider>();
        var selector = portal.Render<CultureSelector>();

        selector.Find("button").Click();
        portal.WaitFor(popovers, () => popovers.Find(".mud-list-item"));
        popovers.Find(".mud-list-item").Click();
        var navigation = portal.Services.GetRequiredService<BunitNavigationManager>();
        portal.WaitFor(selector, () => Assert.Contains(navigation.History, entry => entry.Options.ForceLoad));
        Assert.Equal("en-US", portal.JSInterop.VerifyInvoke("blazorCulture.set").Arguments[0]);
    }
}
