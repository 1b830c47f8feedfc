using System.Threading.Tasks;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Resources;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Authentication;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Services.Users;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

/// <summary>
/// A base class with common dependitencies and values used throughout the application.
/// </summary>
public abstract class SelmelixComponent : ComponentBase
{
    /******************************************************************
     * This base component is derived from ComponentBase to inherit
     * abstract functions such as BuildRenderTree, ComponentSetParameters
     * and some others for detecting & handling changes.
     ******************************************************************/

    //=========================[Injected Services]==========================

    /// <summary>
    /// A service to facilitate local storage instances through serialized
    /// models to access cookies application-wide.
    /// </summary>
    [Inject]
    protected AppData AppStorage { get; set; } = default!;

    /// <summary>
    /// A facade service to use the local authentication cache and to send
    /// request to the Identity Server.
    /// </summary>
    [Inject]
    protected IAuthenticationService AuthenticationService { get; set; } = default!;

    /// <summary>
    /// A facade service to provide a localized interface of all instances of
    /// <see cref="IDataStoreService"/>.
    /// </summary>
    [Inject]
    protected IDataStoreService DataStoreService { get; set; } = default!;

    /// <summary>
    /// MudBlazor's dialog service.
    /// </summary>
    [Inject]
    protected IDialogService DialogService { get; set; } = default!;

    /// <summary>
    /// A service to peer between each component. It is used to dispatch
    /// events between components.
    /// </summary>
    [Inject]
    protected IEventbusService EventbusService { get; set; } = default!;

    /// <summary>
    /// Client's JS interop. It is core service for Blazor to bridge the gap
    /// between C# to JavaScript and vice versa.
    /// </summary>
    [Inject]
    protected IJSRuntime JsRuntime { get; set; } = default!;

    /// <summary>
    /// <see cref="ILoadingStateStore"/> is used for handling loading
    /// states such as displaying a loader to user when sending and waiting for
    /// request. This service has mostly an application-wide impact.
    /// </summary>
    [Inject]
    protected ILoadingStateStore LoadingStateStore { get; set; } = default!;

    /// <summary>
    /// The string localizer for the application's resources.
    /// </summary>
    [Inject]
    protected IStringLocalizer<SelmelixResources> Loc { get; set; } = default!;

    /// <summary>
    /// Client's Blazor built-in navigation manager. It is commonly used for navigating
    /// between pages. This service has mostly an application-wide impact.
    /// </summary>
    [Inject]
    protected NavigationManager NavManager { get; set; } = default!;

    /// <summary>
    /// MudBlazor's snackbar service.
    /// </summary>
    [Inject]
    protected ISnackbar Snackbar { get; set; } = default!;

    /// <summary>
    /// A service to store and manage the user's application roles.
    /// </summary>
    [Inject]
    protected IUserRoleStore UserRoleStore { get; set; } = default!;

    /// <summary>
    /// A service to work with user entity.
    /// </summary>
    [Inject]
    protected IUserService UserService { get; set; } = default!;

    //========================[Cascaded Parameters]=========================
    /// <summary>
    /// A cascaded parameter with the default value being automatically set
    /// by MudGrid's ResonsiveBreakpoint.
    /// </summary>
    [CascadingParameter(Name = "ScreenType")]
    protected ScreenType ScreenType { get; set; }

    //============================[Properties]==============================

    /// <summary>
    /// Indicates if user has admin right for any application feature.
    /// </summary>
    public bool IsApplicationAdmin
    {
        // A user whose roles have not been loaded yet counts as not an application admin. Callers
        // therefore see false, not an exception, until UserRoleStore has been filled.
        get
        {
            // The dialog option properties above each start as a new instance per component, but
            // they have public setters. Changing one on one page does not affect any other page.
            if (UserRoleStore.UserApplicationRoles == null)
                return false;

            // The null check above is what makes reading Value safe here. If it is removed, a
            // missing role set throws instead of returning false. The result is worked out again
            // on each read, so it follows changes in UserRoleStore with no caching.
            return UserRoleStore.UserApplicationRoles.Value.IsRole(UserRole.ApplicationAdmin);
        }
    }

    /// <summary>
    /// A common dialog options for App proceed dialogs.
    /// </summary>
    public DialogOptions AppProceedDialogOption { get; set; } = new DialogOptions
    {
        MaxWidth = MaxWidth.ExtraLarge,
        FullWidth = true,
        CloseButton = true
    };

    /// <summary>
    /// Common confirm dialog options.
    /// </summary>
    public DialogOptions ConfirmDialogOption { get; set; } = new DialogOptions
    {
        MaxWidth = MaxWidth.ExtraExtraLarge,
        CloseButton = true,
        CloseOnEscapeKey = true
    };

    /// <summary>
    /// Common Control Detail dialog options.
    /// </summary>
    public DialogOptions ControlDetailDialogOption { get; set; } = new DialogOptions
    {
        MaxWidth = MaxWidth.Small,
        FullWidth = true,
        CloseButton = true,
        BackgroundClass = "dialog-blurry-background"
    };

    /// <summary>
    /// Common Create/Edit dialog options.
    /// </summary>
    public DialogOptions CreateOrEditDialogOption { get; set; } = new DialogOptions
    {
        MaxWidth = MaxWidth.ExtraLarge,
        BackdropClick = false,
        FullWidth = true,
        CloseButton = true
    };

    /// <summary>
    /// Common proceed dialog options.
    /// </summary>
    public DialogOptions ProceedDialogOption { get; set; } = new DialogOptions
    {
        CloseButton = true
    };

    //=========================[Public Functions]===========================
    /// <summary>
    /// Called when the browser storage contains a specific key and user
    /// attempts to read value of that key.
    /// </summary>
    /// <param name="key">
    /// This is the key that we desired to get its value from client's browser storage.
    /// </param>
    /// <seealso cref="SaveToBrowserStorageAsync(string, string)"/>
    /// <returns>
    /// A <see cref="Task"/> with executed result, which will empty if
    /// nothing found.
    /// </returns>
    public async Task<string> ReadFromBrowserStorageAsync(string key) =>
        await JsRuntime.InvokeAsync<string>("localStorage.getItem", key);

    /// <summary>
    /// Called when user desires to save a specific browser storage key for
    /// the website to work with an associated value.
    /// </summary>
    /// <param name="key">
    /// This is the key that we desire to use as a reference to store
    /// its value into client's browser storage.
    /// </param>
    /// <param name="value">
    /// The value that must be associated to its key.
    /// </param>
    public async Task SaveToBrowserStorageAsync(string key, string value) =>
        await JsRuntime.InvokeVoidAsync("localStorage.setItem", key, value);

    //==========================[Private Functions]==========================
    protected void NavigateToGroups()
    {
        // Navigate to the groups page
        NavManager.NavigateTo("/groups", false, false);
    }

    /// <summary>
    /// Both navigation helpers pass false for forceLoad, so the move stays inside the running
    /// WebAssembly app without a full page reload. They also pass false for replace, so a new
    /// browser history entry is added and the Back button returns to the current page.
    /// </summary>
    protected void NavigateToSupports()
    {
        // Navigate to the supports page
        NavManager.NavigateTo("/supports", false, false);
    }

    /// <summary>
    /// Runs after the component has rendered, so JS interop and navigation are usable here. The
    /// firstRender check makes the sign-in verification happen once per component instance, not on
    /// every re-render. A page that overrides this method must call the base version, or its
    /// sign-in check is skipped.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Derived pages that load data in OnInitializedAsync can run before this check finishes,
        // because it only starts once the first render is done.
        if (firstRender)
        {
            await AuthenticationService.VerifyAuthenticationAsync();
        }
    }
}
