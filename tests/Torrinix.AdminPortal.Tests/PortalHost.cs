/*
 * Builds the dependency container that the tests resolve portal services from. Build returns a new
 * provider on every call. The JS runtime and navigation manager registered here never reach a
 * browser, so services that depend on them can be constructed but can't run script.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using Microsoft.JSInterop.Infrastructure;

namespace Torrinix.AdminPortal.Tests;

/// <summary>
/// The container the portal runs with: what the WebAssembly host registers itself (JS runtime,
/// navigation, logging, configuration from wwwroot/appsettings.json), then Program.ConfigureServices.
/// Scopes are validated, as the host does in Development.
/// </summary>
internal static class PortalHost
{
    /// <summary>
    /// Handed to both the navigation manager and Program.ConfigureServices, so relative addresses
    /// in the portal resolve against the same root.
    /// </summary>
    public const string BaseAddress = "http://localhost:5000/";

    public static ServiceProvider Build()
    {
        // The JSON file must sit next to the test assembly; AddJsonFile is not optional here, so a
        // missing file throws when the configuration is built.
        var configuration = new ConfigurationBuilder()
            .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "portal.appsettings.json"))
            .Build();

        var services = new ServiceCollection();
        // These host registrations come before the portal's own, so if ConfigureServices registers
        // the same service type again, its later registration is the one resolved.
        services.AddSingleton<IConfiguration>(configuration);
        services.AddSingleton<IJSRuntime, HostJSRuntime>();
        services.AddSingleton<NavigationManager, HostNavigationManager>();
        services.AddLogging();

        Program.ConfigureServices(services, configuration, BaseAddress);

        // With ValidateScopes, resolving a scoped service from the root provider throws, so
        // callers must create a scope first.
        return services.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true });
    }

    private sealed class HostJSRuntime : JSRuntime
    {
        /// <summary>
        /// Nothing is sent anywhere, so an invoked JS call never gets an answer and its task stays
        /// pending unless cancelled or timed out.
        /// </summary>
        protected override void BeginInvokeJS(long taskId, string identifier, string? argsJson, JSCallResultType resultType, long targetInstanceId)
        {
        }

        protected override void EndInvokeDotNet(DotNetInvocationInfo invocationInfo, in DotNetInvocationResult invocationResult)
        {
        }
    }

    private sealed class HostNavigationManager : NavigationManager
    {
        /// <summary>
        /// A NavigationManager must be initialized before its Uri or BaseUri is read; both start at
        /// the base address.
        /// </summary>
        public HostNavigationManager() => Initialize(BaseAddress, BaseAddress);
    }
}
