/*
 * Serves as the start and login page and sends a signed-in user on to the device list. A user
 * already signed in when the page initializes is redirected at once. After each render the
 * authentication state is read again, and previousAuth keeps the last seen state, so only a change
 * from signed out to signed in redirects, not every render.
 */
using Torrinix.AdminPortal.Models.Resources;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.Localization;
using MudBlazor;
using System.Net.Http.Headers;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection;

namespace Torrinix.AdminPortal.Pages
{
    [Route("/")]
    [Route("/login")]
    [Route("/login/{Action}")]
    public partial class Login: ComponentBase
    {
        private bool previousAuth = false;
        [CascadingParameter]
        private Task<AuthenticationState> AuthenticationStateTask { get; set; }
        protected override async Task OnInitializedAsync()
        {
             var state = await AuthenticationStateTask;
            if (state.User.Identity.IsAuthenticated)
            {
                NavigateToDevices();
            }
            previousAuth = state.User.Identity.IsAuthenticated;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            var state = await AuthenticationStateTask;
            // For example, if the user was signed out at initialization (previousAuth false) and
            // sign-in then completes, the next render sees true with previousAuth false and
            // navigates once. Later renders see previousAuth true and skip.
            if (state.User.Identity.IsAuthenticated && !previousAuth)
            {
                NavigateToDevices();
            }
            previousAuth = state.User.Identity.IsAuthenticated;
        }

        [Inject]
        private IAccessTokenProvider TokenProvider { get; set; }
        [Inject]
        private IHttpClientFactory HttpClientFactory { get; set; }
        [Inject]
        private IServiceProvider ServiceProvider { get; set; }
        [Inject]
        private IStringLocalizer<SelmelixResources> Loc { get; set; }
        [Inject]
        private NavigationManager navigationManager { get; set; }

        [Parameter]
        public string Action { get; set; } = string.Empty;

        private void NavigateToDevices()
        {
            navigationManager.NavigateTo("/devices");
        }
    }

}
