/*
 * Maps /authentication/{action} onto the WebAssembly RemoteAuthenticatorView and passes the route
 * action through. It replaces the view's failure and signed-out screens with a redirect to
 * /login/{action}.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;

namespace Torrinix.AdminPortal.Pages;


[Route("/authentication/{action}")]
public class Authentication : ComponentBase
{
    [Parameter]
    public string Action { get; set; } = string.Empty;
    [Inject]
    private AuthenticationStateProvider AuthenticationStateProvider { get; set; } = default!;
    [Inject]
    private NavigationManager navigationManager { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RemoteAuthenticatorView>(0);
        builder.AddAttribute(1, "Action", Action);
        // Each of these fragments renders no markup. NavigateTo runs while the fragment is being
        // rendered, so the user is redirected instead of shown a page, and the failure message is
        // dropped.
        builder.AddAttribute(2, "LogInFailed", (RenderFragment<string>)(message => content => navigationManager.NavigateTo("/login/" + Action)));
        builder.AddAttribute(3, "LogOutFailed", (RenderFragment<string>)(message => content => navigationManager.NavigateTo("/login/" + Action)));
        builder.AddAttribute(4, "LogOutSucceeded", (RenderFragment)(content => navigationManager.NavigateTo("/login/" + Action)));
        builder.CloseComponent();
    }
}
