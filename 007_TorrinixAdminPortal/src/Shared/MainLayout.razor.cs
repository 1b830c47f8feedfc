#pragma warning disable CS4014

namespace Torrinix.AdminPortal.Shared;

using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Models.Resources;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Authentication;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Services.Users;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Torrinix.AdminPortal.Utils;
using Torrinix.AdminPortal.Utils.Extensions;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;

using MudBlazor;
using MudBlazor.Services;
using MudBlazor.ThemeManager;
using MudBlazor.Utilities;

public class MainLayout : LayoutComponentBase, IAsyncDisposable, IBrowserViewportObserver
{
    /// <summary>
    /// Static, so every instance of this layout reads and writes one theme object, and
    /// OnInitialized reassigns the same values each time a layout is created.
    /// </summary>
    public static ThemeManagerTheme ThemeManager = new();

    private const string Devices = "devices/";

    private const string DTControl = "dtcontrol/";

    /// <summary>
    /// Blazor CSS isolation scope attribute. The render tree is built by hand, so each element that
    /// the scoped stylesheet targets must add it explicitly, with no value, as done below.
    /// </summary>
    private const string CssScope = "b-ahchfj6flm";

    /// <summary>
    /// Breakpoint from the immediate notification sent on subscription; later changes are appended
    /// to _breakpointHistory instead.
    /// </summary>
    private Breakpoint _start;

    /// <summary>
    /// Latest breakpoint from any notification; OpenTermsAndConditionsAsync reads it to choose the
    /// dialog's desktop or mobile form.
    /// </summary>
    private Breakpoint currentBreakpoint;

    private System.Collections.Generic.List<Breakpoint> _breakpointHistory = new();

    private bool isReconnecting;

    /// <summary>
    /// URI last passed to PageChanged, compared with the new one to detect entering or leaving a
    /// device detail page; null until the first call.
    /// </summary>
    private string previousUri;

    Guid IBrowserViewportObserver.Id { get; } = Guid.NewGuid();

    /// <summary>
    /// Viewport changes are reported at most every 500 ms, and only when the breakpoint changes
    /// rather than on every resize.
    /// </summary>
    ResizeOptions IBrowserViewportObserver.ResizeOptions { get; } = new()
    {
        ReportRate = 500,
        NotifyOnBreakpointOnly = true
    };

    [Inject]
    protected AppData AppStorage { get; set; } = null!;

    [Inject]
    protected IAuthenticationService AuthentificationService { get; set; } = null!;

    [Inject]
    protected IBrowserViewportService BrowserViewportService { get; set; } = null!;

    [Inject]
    protected IDeviceConfigurationStore DeviceConfigurationStore { get; set; } = null!;

    [Inject]
    protected IDialogService DialogService { get; set; } = null!;

    [Inject]
    protected IEventbusService EventbusService { get; set; } = null!;

    [Inject]
    protected ILoadingStateStore LoadingState { get; set; } = null!;

    [Inject]
    protected IStringLocalizer<SelmelixResources> Loc { get; set; } = null!;

    [Inject]
    protected NavigationManager NavigationManager { get; set; } = null!;

    [Inject]
    protected ISubscriptionService SubscriptionService { get; set; } = null!;

    [Inject]
    protected IUserService UserService { get; set; } = null!;
    
    /// <summary>
    /// Read at render time and passed to the child layout; the OnLoadingStateChanged subscription
    /// triggers a rerender so the new value is picked up.
    /// </summary>
    private bool IsLoading => this.LoadingState.IsLoading;

    [Inject]
    private IJSRuntime JsRuntime { get; set; } = null!;

    private DialogOptions TermsAndConditionsDialogOption { get; set; }

    /// <summary>
    /// Removes the reconnect and loading-state handlers, unsubscribes from viewport notifications,
    /// and releases the device subscription if a device is still current.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        this.AuthentificationService.OnReconnectOverlayStarted -= this.StartReconnection;
        this.AuthentificationService.OnReconnectionFinished -= this.CompleteConnection;

        this.LoadingState.OnLoadingStateChanged -= this.StateHasChanged;
        await this.BrowserViewportService.UnsubscribeAsync(this);

        if (this.AppStorage.CurrentDeviceID != Guid.Empty)
        {
            await this.SubscriptionService.DisposeCurrentDeviceAsync(this.AppStorage.CurrentDeviceID).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Wraps window.localStorage through JS interop; a missing key returns null from getItem.
    /// </summary>
    public async Task<string> ReadFromBrowserStorageAsync(string key)
    {
        return await this.JsRuntime.InvokeAsync<string>("localStorage.getItem", key);
    }

    public async Task SaveToBrowserStorageAsync(string key, string value)
    {
        await this.JsRuntime.InvokeVoidAsync("localStorage.setItem", key, value);
    }

    /// <summary>
    /// An immediate notification gives the starting breakpoint; any later one is recorded as a
    /// change.
    /// </summary>
    Task IBrowserViewportObserver.NotifyBrowserViewportChangeAsync(BrowserViewportEventArgs browserViewportEventArgs)
    {
        if (browserViewportEventArgs.IsImmediate)
        {
            this._start = browserViewportEventArgs.Breakpoint;
        }
        else
        {
            this._breakpointHistory.Add(browserViewportEventArgs.Breakpoint);
        }

        this.currentBreakpoint = browserViewportEventArgs.Breakpoint;
        // Marshals the rerender onto the renderer's dispatcher, since notifications can arrive
        // from outside it.
        return this.InvokeAsync(this.StateHasChanged);
    }

    /// <summary>
    /// LocationChanged fires only for later navigations, so the URI the app opened on is processed
    /// here once after the first render.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            this.PageChanged(this.NavigationManager.Uri);
        }
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Viewport subscription and event hooks wait for the first render, when JS interop is
            // available.
            await this.BrowserViewportService.SubscribeAsync(this);

            this.StateHasChanged();
            this.AuthentificationService.OnReconnectOverlayStarted += this.StartReconnection;
            this.AuthentificationService.OnReconnectionFinished += this.CompleteConnection;
            this.AuthentificationService.OnTokenExpired += this.Refresh;
        }

        await base.OnAfterRenderAsync(firstRender);
    }

    protected override void OnInitialized()
    {
        // The terms check runs without blocking initialization; failures go to
        // DispatchExceptionAsync so they reach the component's error handling instead of being
        // lost in the unawaited task.
        this.InvokeAsync(async () =>
        {
            try
            {
                await this.CheckTermsAndConditionAsync();
            }
            catch (Exception ex)
            {
                await this.DispatchExceptionAsync(ex);
            }
        });

        this.NavigationManager.LocationChanged += this.NavigationManager_LocationChanged;
        this.LoadingState.OnLoadingStateChanged += this.StateHasChanged;
        ThemeManager.FontFamily = "Poppins";

        ThemeManager.Theme.Typography.Default = new Default()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 400,
            FontSize = "16px"
        };
        ThemeManager.Theme.Typography.H1 = new H1()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 600,
            FontSize = "26px"
        };
        ThemeManager.Theme.Typography.H2 = new H2()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 600,
            FontSize = "18px"
        };
        ThemeManager.Theme.Typography.H3 = new H3()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 600,
            FontSize = "16px"
        };
        ThemeManager.Theme.Typography.H4 = new H4()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 500,
            FontSize = "18px"
        };
        ThemeManager.Theme.Typography.H5 = new H5()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 500,
            FontSize = "16px"
        };
        ThemeManager.Theme.Typography.Body1 = new Body1()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 400,
            FontSize = "16px"
        };
        ThemeManager.Theme.Typography.Body2 = new Body2()
        {
            FontFamily = new[] { "Poppins" },
            FontWeight = 400,
            FontSize = "14px"
        };
        // Primary and Secondary are assigned again a few lines below, and those later hex values
        // are the ones that take effect.
        ThemeManager.Theme.PaletteLight.TextPrimary = Colors.Shades.Black;
        ThemeManager.Theme.PaletteLight.Primary = Colors.Blue.Default;
        ThemeManager.Theme.PaletteLight.Secondary = Colors.Green.Accent4;
        ThemeManager.Theme.PaletteLight.Tertiary = new MudColor("#E9F3FD");
        ThemeManager.Theme.PaletteLight.AppbarBackground = Colors.Shades.White;
        ThemeManager.Theme.Typography.Button.TextTransform = "unset";
        ThemeManager.Theme.PaletteLight.Primary = new MudColor("#0E69A4");
        ThemeManager.Theme.PaletteLight.Secondary = new MudColor("#0A598C");
        ThemeManager.Theme.PaletteLight.HoverOpacity = 0.2;
        ThemeManager.Theme.PaletteLight.GrayLight = "#777A7F";
        ThemeManager.Theme.PaletteLight.GrayDark = "#333333";
        ThemeManager.Theme.PaletteLight.Info = new MudColor("#0A598C");
        ThemeManager.Theme.LayoutProperties.DrawerMiniWidthLeft = "110px";
        ThemeManager.Theme.LayoutProperties.DrawerWidthLeft = "228.64px";

        ThemeManager.Theme.PaletteLight.Background = new MudColor("#F4F5FE");
        ThemeManager.Theme.PaletteLight.ErrorLighten = "#FC5F5F";
    }

    /// <summary>
    /// Sequence numbers are fixed literals so the diff stays stable. AddLayout uses sequence to
    /// sequence + 9, so the blocks at 20, 30 and 40 never overlap each other or the 0 to 14 range.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudThemeProvider>(0);
        builder.AddComponentParameter(1, "Theme", ThemeManager.Theme);
        builder.CloseComponent();
        builder.OpenComponent<MudPopoverProvider>(2);
        builder.CloseComponent();
        builder.OpenComponent<MudDialogProvider>(3);
        builder.CloseComponent();
        builder.OpenComponent<MudSnackbarProvider>(4);
        builder.CloseComponent();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "main");
        builder.AddAttribute(7, CssScope);

        // The spinner overlay is emitted only while a reconnection is in progress;
        // StartReconnection sets the flag and CompleteConnection clears it.
        if (this.isReconnecting)
        {
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "reconnect-blur");
            builder.AddAttribute(10, CssScope);
            builder.OpenComponent<MudProgressCircular>(11);
            builder.AddComponentParameter(12, "Color", Color.Primary);
            builder.AddComponentParameter(13, "Size", Size.Large);
            builder.AddComponentParameter(14, "Indeterminate", true);
            builder.CloseComponent();
            builder.CloseElement();
        }

        this.AddLayout<LayoutDesktop>(builder, 20, Breakpoint.LgAndUp, "layout-desktop d-none d-lg-block");
        this.AddLayout<LayoutTablet>(builder, 30, Breakpoint.Md, "layout-mobile d-block d-lg-none");
        this.AddLayout<LayoutMobile>(builder, 40, Breakpoint.SmAndDown, "layout-mobile d-block d-lg-none");

        builder.CloseElement();
    }

    /// <summary>
    /// MudHidden with Invert set shows its child only at the given breakpoint, so just one of the
    /// three layouts is visible at a time; each receives the current IsLoading and Body.
    /// </summary>
    private void AddLayout<TLayout>(RenderTreeBuilder builder, int sequence, Breakpoint breakpoint, string cssClass)
        where TLayout : IComponent
    {
        builder.OpenComponent<MudHidden>(sequence);
        builder.AddComponentParameter(sequence + 1, "Breakpoint", breakpoint);
        builder.AddComponentParameter(sequence + 2, "Invert", true);
        builder.AddComponentParameter(sequence + 3, "ChildContent", (RenderFragment)(childBuilder =>
        {
            childBuilder.OpenElement(sequence + 4, "div");
            childBuilder.AddAttribute(sequence + 5, "class", cssClass);
            childBuilder.AddAttribute(sequence + 6, CssScope);
            childBuilder.OpenComponent<TLayout>(sequence + 7);
            childBuilder.AddComponentParameter(sequence + 8, "IsLoading", this.IsLoading);
            childBuilder.AddComponentParameter(sequence + 9, "Body", this.Body);
            childBuilder.CloseComponent();
            childBuilder.CloseElement();
        }));
        builder.CloseComponent();
    }

    private async Task CheckTermsAndConditionAsync()
    {
        var user = await this.UserService.GetMyProfileAsync();

        // A null profile is treated like an unaccepted one and also opens the dialog.
        if (string.IsNullOrEmpty(user?.UserAcceptedTermsVersion))
        {
            await this.OpenTermsAndConditionsAsync();
        }
    }

    /// <summary>
    /// Acts only when AppData records that a reconnection started. If the overlay is showing, it
    /// publishes a finished event and hides it, then reloads the current URI with forceLoad.
    /// </summary>
    private void CompleteConnection()
    {
        if (!this.AppStorage.ReconnectionStarted)
        {
            return;
        }

        if (this.isReconnecting)
        {
            this.EventbusService.Publish(new ReconnectionEvent() { Message = this.Loc["reconnectFinished"] });
            this.isReconnecting = false;
        }

        this.NavigationManager.NavigateTo(this.NavigationManager.Uri, true);
    }

    private void NavigationManager_LocationChanged(object sender, LocationChangedEventArgs e)
    {
        this.PageChanged(this.NavigationManager.Uri);
    }

    private async Task<IDialogReference> OpenTermsAndConditionsAsync()
    {
        var parameters = new DialogParameters
        {
            { "DialogParameters", new TermsAndConditionsDialogParameters() { IsDesktopView = this.currentBreakpoint > Breakpoint.Sm } }
        };

        return await this.DialogService.ShowAsync<TermsAndConditionsDialog>(string.Empty, parameters, this.TermsAndConditionsDialogOption);
    }

    /// <summary>
    /// Reacts only to crossing into or out of device detail pages. Moving between two device detail
    /// pages matches neither branch, so the subscription and CurrentDeviceID stay as they were.
    /// </summary>
    private void PageChanged(string uri)
    {
        if (uri.NavigatedToDeviceDetail() && !this.previousUri.NavigatedToDeviceDetail())
        {
            this.SetCurrentDeviceId(uri);

            if (this.AppStorage.CurrentDeviceID != Guid.Empty)
            {
                // The subscription runs on a background task so navigation is not held up; the
                // configuration store is reset right away without waiting for it.
                Task.Run(async () =>
                {
                    await this.SubscriptionService.SubscribeToCurrentDeviceAsync(this.AppStorage.CurrentDeviceID);
                });

                this.DeviceConfigurationStore.ResetConfigurationStore();
            }
        }
        else if (this.previousUri.NavigatedToDeviceDetail() && !uri.NavigatedToDeviceDetail())
        {
            if (this.AppStorage.CurrentDeviceID != Guid.Empty)
            {
                // The id is captured before the task starts so the release targets the device that
                // was just left.
                var deviceId = this.AppStorage.CurrentDeviceID;
                Task.Run(async () =>
                {
                    await this.SubscriptionService.DisposeCurrentDeviceAsync(deviceId).ConfigureAwait(false);
                    // CurrentDeviceID is cleared only if it still names that device; if another
                    // device page set a new id meanwhile, that id is kept.
                    if (this.AppStorage.CurrentDeviceID == deviceId)
                    {
                        this.AppStorage.CurrentDeviceID = Guid.Empty;
                    }
                });
            }
        }

        // Updated on every call, including when neither branch ran.
        this.previousUri = uri;
    }

    /// <summary>
    /// Handler for token expiry; it reloads the current URI with forceLoad so the app restarts its
    /// session state.
    /// </summary>
    private void Refresh()
    {
        Console.WriteLine("Connection completed after token expired." + DateTime.Now.ToString());
        this.NavigationManager.NavigateTo(this.NavigationManager.Uri, true);
    }

    private void SetCurrentDeviceId(string uri)
    {
        // Cleared first, so an unmatched prefix or an unparsable id leaves it Guid.Empty.
        this.AppStorage.CurrentDeviceID = Guid.Empty;
        // The device page also serves "dtcontrol/{id}", where the id follows that prefix.
        var prefix = uri.IsDTControl() ? DTControl : Devices;
        var index = uri.IndexOf(prefix);
        // IndexOf returns -1 when the prefix is absent. NavigationManager.Uri is absolute, so a
        // real match is never at position 0.
        if (index > 0)
        {
            // For instance: 9e7eaa07-c313-4cd5-a812-ad65fac3c781
            var deviceid = uri.Substring(index + prefix.Length, Guid.Empty.ToString().Length);
            this.AppStorage.CurrentDeviceID = Guid.TryParse(deviceid, out var parsedGuid) ? parsedGuid : Guid.Empty;
        }
    }

    /// <summary>
    /// Raised by the authentication service when its reconnect overlay starts; it triggers a
    /// rerender so the blurred spinner appears.
    /// </summary>
    private void StartReconnection()
    {
        this.isReconnecting = true;
        this.StateHasChanged();
    }
}
