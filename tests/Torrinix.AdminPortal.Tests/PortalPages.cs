using Bunit;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using MudBlazor;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.Device;
using Torrinix.Service.Tests;
using Torrinix.Telemetry;

namespace Torrinix.AdminPortal.Tests;

/// <summary>The page tests that share one running service stand-in and station (ServiceHarness); they run one after another.</summary>
[CollectionDefinition(Name)]
public sealed class PortalPagesCollection : ICollectionFixture<ServiceHarness>
{
    public const string Name = "Portal pages";
}

/// <summary>
/// A bUnit context with the portal's own registrations (Program.ConfigureServices) pointed at the in-process service
/// stand-in: the portal's settings with the service's address, a user signed in through the sign-in stand-in (its
/// access token handed out as the OIDC flow would), JavaScript calls answered loosely (no browser here).
/// </summary>
internal static class PortalPages
{
    public static async Task<Portal> CreateAsync(ServiceHarness harness,
        string userName = ServiceHarness.AdminUserName, string password = ServiceHarness.AdminPassword)
    {
        var token = await UserSignIn.GetAccessTokenAsync(harness.BaseAddress, "torrinix-admin-portal", userName, password);
        var configuration = new ConfigurationBuilder()
            .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "portal.appsettings.json"))
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["Torrinix:SocketEndPoint"] = harness.Options.SocketEndPoint,
                ["Torrinix:HttpsEndPoint"] = harness.BaseAddress.ToString(),
                ["Oidc:Authority"] = harness.BaseAddress.ToString(),
                ["publicstorage:BaseUrl"] = harness.BaseAddress.ToString(),
            })
            .Build();

        var context = new Portal();
        context.JSInterop.Mode = JSRuntimeMode.Loose;
        context.Services.AddSingleton<IConfiguration>(configuration);
        Program.ConfigureServices(context.Services, configuration, harness.BaseAddress.ToString());
        context.Services.AddSingleton<IAccessTokenProvider>(new SignedInUser(token));
        context.AddAuthorization().SetAuthorized(userName);
        context.Services.GetRequiredService<TelemetryProvider>();
        context.Services.GetRequiredService<IEventbusService>().Subscribe((object _, ErrorEvent error) => context.Errors.Add(error.Ex!));
        return context;
    }

    /// <summary>A portal's test context; <see cref="Errors"/> holds what the portal reported on its event bus (ErrorEvent).</summary>
    public sealed class Portal : BunitContext
    {
        static Portal() => DefaultWaitTimeout = TimeSpan.FromSeconds(20);

        public List<Exception> Errors { get; } = [];

        /// <summary>
        /// Waits until <paramref name="assertion"/> passes, checked on each render and at least every half second (the
        /// portal changes state in the background too); the reported errors are the failure's message.
        /// </summary>
        public void WaitFor<TComponent>(IRenderedComponent<TComponent> page, Action assertion, int seconds = 20) where TComponent : Microsoft.AspNetCore.Components.IComponent
        {
            for (var until = DateTime.UtcNow.AddSeconds(seconds); ;)
            {
                try
                {
                    page.WaitForAssertion(assertion, TimeSpan.FromMilliseconds(500));
                    return;
                }
                catch (Exception e) when (DateTime.UtcNow >= until)
                {
                    throw new Xunit.Sdk.XunitException(string.Join(Environment.NewLine, Errors) + Environment.NewLine + e.Message);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// The station as its program runs it (stubs/Device Program.cs): its handler answers what the service forwards, and
    /// it sends what it sends of itself through its own client (<paramref name="reports"/>); its log is a file of its own.
    /// </summary>
    public static StationHandler RunStation(this ServiceHarness harness, out StationReports reports)
    {
        var log = Path.GetTempFileName();
        File.WriteAllText(log, $"station log {Guid.NewGuid():N}");
        var station = new StationHandler(NullLogger.Instance) { Station = harness.Station };
        station.Reports = reports = new StationReports(harness.Station, harness.StationId, log, NullLogger.Instance);
        harness.StationAnswer = station.HandleAsync;
        return station;
    }

    /// <summary>Renders the dialogs' and popovers' host, as MainLayout does.</summary>
    public static IRenderedComponent<MudDialogProvider> RenderDialogHost(this BunitContext context)
    {
        context.Render<MudPopoverProvider>();
        return context.Render<MudDialogProvider>();
    }

    private sealed class SignedInUser(string token) : IAccessTokenProvider
    {
        public ValueTask<AccessTokenResult> RequestAccessToken()
            => ValueTask.FromResult(new AccessTokenResult(AccessTokenResultStatus.Success,
                new AccessToken { Value = token, Expires = DateTimeOffset.UtcNow.AddHours(1) }, null, null));

        public ValueTask<AccessTokenResult> RequestAccessToken(AccessTokenRequestOptions options) => RequestAccessToken();
    }
}
