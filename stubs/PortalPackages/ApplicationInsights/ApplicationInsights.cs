// Stands in for the BlazorApplicationInsights package (not served here). The portal uses:
// Program.cs `services.AddBlazorApplicationInsights(config => config.ConnectionString = …)`,
// App.razor `<ApplicationInsightsInit IsWasmStandalone="true">` and Error.razor
// `IApplicationInsights.TrackTrace(new TraceTelemetry { Message, SeverityLevel })`.
// Nothing is sent anywhere: traces are written to the application's log (ILogger).
using BlazorApplicationInsights.Interfaces;
using BlazorApplicationInsights.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BlazorApplicationInsights
{
    /// <summary>Settings given to <see cref="ApplicationInsightsServiceCollectionExtensions.AddBlazorApplicationInsights"/>.</summary>
    public class ApplicationInsightsConfig
    {
        /// <summary>Accepted and kept in the container (registered as a singleton); the stand-in never connects.</summary>
        public string? ConnectionString { get; set; }
    }

    public static class ApplicationInsightsServiceCollectionExtensions
    {
        public static IServiceCollection AddBlazorApplicationInsights(this IServiceCollection services,
            Action<ApplicationInsightsConfig>? configure = null)
        {
            var config = new ApplicationInsightsConfig();
            configure?.Invoke(config);
            services.AddSingleton(config);
            services.AddSingleton<IApplicationInsights, LoggingApplicationInsights>();
            return services;
        }
    }

    /// <summary>The init component of the package; here it has nothing to start and renders nothing.</summary>
    public class ApplicationInsightsInit : ComponentBase
    {
        [Parameter] public bool IsWasmStandalone { get; set; }
    }

    internal sealed class LoggingApplicationInsights(ILogger<LoggingApplicationInsights> logger) : IApplicationInsights
    {
        public Task TrackTrace(TraceTelemetry telemetry)
        {
            var level = telemetry.SeverityLevel switch
            {
                SeverityLevel.Error => LogLevel.Error,
                SeverityLevel.Warning => LogLevel.Warning,
                _ => LogLevel.Information,
            };
            logger.Log(level, "Trace: {Message}", telemetry.Message);
            return Task.CompletedTask;
        }
    }
}

namespace BlazorApplicationInsights.Interfaces
{
    public interface IApplicationInsights
    {
        Task TrackTrace(TraceTelemetry telemetry);
    }
}

namespace BlazorApplicationInsights.Models
{
    public class TraceTelemetry
    {
        public string? Message { get; set; }

        public SeverityLevel? SeverityLevel { get; set; }
    }

    public enum SeverityLevel
    {
        Information,
        Warning,
        Error,
    }
}
