using BlazorApplicationInsights;
using AutoMapper;
using Torrinix.AdminPortal;
using Torrinix.AdminPortal.Authentication;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.MonitorStores;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Services.Users;
using Torrinix.AdminPortal.Utils;
using Torrinix.Client.Configuration;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using MudBlazor.Services;
using GoogleMapsComponents;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;
using MudBlazor.ThemeManager;
using Microsoft.Extensions.Options;
using Torrinix.Configuration;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.ForecastData;
using Torrinix.Common.Services.HistoricalData;
using Torrinix.Common.Services.SelmelixActivities;
using Torrinix.Common.Services.SelmelixAnalysis;
using Torrinix.Common.Services.SelmelixEvents;
using Torrinix.Common.Services.SelmelixGetLog;
using Torrinix.Providers;
using Torrinix.Providers.ForecastData;
using Torrinix.Providers.HistoricalData;
using Torrinix.Telemetry;

namespace Torrinix.AdminPortal;

public class Program
{
    public static async Task Main(string[] args)
    {
        // CreateDefault wires up configuration from the app's static settings files and the host
        // environment whose BaseAddress is used below.
        var builder = WebAssemblyHostBuilder.CreateDefault(args);
        var serviceCollection = builder.Services;

        builder.RootComponents.Add<App>("#app");
        builder.RootComponents.Add<HeadOutlet>("head::after");

        ConfigureServices(serviceCollection, builder.Configuration, builder.HostEnvironment.BaseAddress);

        // All registrations must come before Build. The container is fixed once built, and
        // RunAsync does not return while the app is running.
        var host = builder.Build();
        // 003's telemetry (the SDK's operation scopes; a null client in the browser) must be set up
        // before the SDK's code runs.
        host.Services.GetRequiredService<TelemetryProvider>();
        await host.RunAsync();
    }

    /// <summary>
    /// The portal's registrations. The host adds its own (IJSRuntime, NavigationManager, logging,
    /// configuration); <paramref name="baseAddress"/> is the host's base address.
    /// </summary>
    public static void ConfigureServices(IServiceCollection serviceCollection, IConfiguration configuration, string baseAddress)
    {
        // Snackbars sit bottom left and stay about 4000 ms in all: 500 ms to appear, 3000 ms
        // visible, 500 ms to fade. Identical messages are not merged, and newer ones queue below
        // older ones.
        serviceCollection.AddMudServices(config =>
        {
            config.SnackbarConfiguration.PositionClass = Defaults.Classes.Position.BottomLeft;

            config.SnackbarConfiguration.PreventDuplicates = false;
            config.SnackbarConfiguration.NewestOnTop = false;
            config.SnackbarConfiguration.ShowCloseIcon = true;
            config.SnackbarConfiguration.VisibleStateDuration = 3000;
            config.SnackbarConfiguration.HideTransitionDuration = 500;
            config.SnackbarConfiguration.ShowTransitionDuration = 500;
            config.SnackbarConfiguration.SnackbarVariant = Variant.Filled;
        });

        serviceCollection.AddBlazorApplicationInsights(config =>
        {
            // This is read when the options are built, from the configuration that CreateDefault
            // loads. If the Telemetry section or its ConnectionString key is absent, the value
            // passed on is null.
            var telemetryResource = configuration.GetSection("Telemetry").GetValue<string>("ConnectionString");
            config.ConnectionString = telemetryResource;
        });


        serviceCollection.AddAuthorizationCore();

        serviceCollection.Configure<TelemetryOptions>(configuration.GetSection(TelemetryOptions.Key));
        serviceCollection.AddSingleton<TelemetryProvider>();

        // User Services

        serviceCollection.AddTransient<IUserService, UserService>();

        // The portal's services: every class marked ITransientService, IScopedService or
        // ISingletonService in this assembly, and the named HttpClient with the bearer handler.
        serviceCollection.AddServices();

        // These scoped registrations share one instance across all components for the lifetime of
        // the browser tab. State kept in them survives page navigation but not a reload.
        serviceCollection.AddScoped<AppData>();
        serviceCollection.AddScoped<IDeviceConfigurationStore, DeviceConfigurationStore>();
        serviceCollection.AddScoped<IDeviceTelemetryStore, DeviceTelemetryStore>();
        serviceCollection.AddScoped<TorrinixWebContextProvider>();

        // Each export gets its own workbook builder.
        serviceCollection.AddTransient<ExcelEventsService>();
        serviceCollection.AddTransient<ExcelSessionsService>();

        serviceCollection.AddAutoMapper(typeof(AutoMapperProfile));

        // 002's providers behind the device-data calls (events, activity log, log files, energy
        // production, forecast, power data): the SDK resolves them from this container, and they
        // read the storage location (SAS URI) the service hands out.
        serviceCollection.AddSingleton(typeof(IHttpAzureTableBroker<>), typeof(HttpAzureTableBroker<>));
        serviceCollection.AddSingleton<ISelmelixEventProvider, SelmelixEventProvider>();
        serviceCollection.AddSingleton<ISelmelixActivityLogProvider, SelmelixActivityLogProvider>();
        serviceCollection.AddSingleton<ISelmelixGetLogProvider, SelmelixGetLogProvider>();
        serviceCollection.AddSingleton<ISelmelixAnalysisDataProvider, SelmelixAnalysisDataProvider>();
        serviceCollection.AddSingleton<IMockSelmelixAnalysisDataProvider, MockSelmelixAnalysisDataProvider>();
        serviceCollection.AddSingleton<ISelmelixForecastDataProvider, SelmelixForecastDataProvider>();
        serviceCollection.AddSingleton<ISelmelixHistoricalDataProvider, SelmelixHistoricalDataProviderClient>();

        serviceCollection.AddSingleton<IStringLocalizerFactory, CaseInsensitiveStringLocalizerFactory>();
        serviceCollection.AddLocalization();

        // Torrinix:HostName, HttpsEndPoint (REST catalog and document store) and SocketEndPoint
        // (the WebSocket of the graph client).
        serviceCollection.Configure<TorrinixClientOptions>(configuration.GetSection(TorrinixClientOptions.Key));

        // Static files of the app itself (files/cities.json).
        serviceCollection.AddScoped(sp => new HttpClient { BaseAddress = new Uri(baseAddress) });

        // Sign-in with OpenID Connect (settings in the "Oidc" section of appsettings.json). This also
        // makes the framework's RemoteAuthenticationService the AuthenticationStateProvider, and
        // provides IAccessTokenProvider for the service connection and the REST calls.
        serviceCollection.AddOidcAuthentication(options =>
        {
            configuration.Bind("Oidc", options.ProviderOptions);
        });
    }
}
