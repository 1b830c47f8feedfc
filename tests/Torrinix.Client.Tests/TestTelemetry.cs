using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Configuration;
using Torrinix.Telemetry;

namespace Torrinix.Client.Tests;

/// <summary>
/// 003's telemetry must be set up before the project's code runs, as every host does (TelemetryProvider, without an
/// instrumentation key); here once, when the test assembly loads.
/// </summary>
internal static class TestTelemetry
{
    [ModuleInitializer]
    internal static void Start()
    {
        var services = new ServiceCollection()
            .AddLogging()
            .Configure<TelemetryOptions>(o => o.ApplicationName = "Torrinix.Client.Tests")
            .Configure<TorrinixLoggerOptions>(_ => { })
            .AddSingleton<TelemetryProvider>()
            .BuildServiceProvider();
        services.GetRequiredService<TelemetryProvider>();
    }
}
