/*
 * Binds the "Telemetry" configuration section to telemetry settings. Configure fills an empty
 * ApplicationName from the last segment of the application's base directory, dropping its final
 * extension, and uses a fixed client name when there is no base directory.
 */
using Microsoft.Extensions.Configuration;

namespace Torrinix.Configuration;

public class TelemetryOptions
{
    public const string Key = "Telemetry";

    public Guid ApplicationId { get; set; }

    /// <summary>
    /// Defaults to the machine name when configuration gives no value.
    /// </summary>
    public string ApplicationInstance { get; set; } = Environment.MachineName;

    public string ApplicationName { get; set; } = string.Empty;

    public string InstrumentationKey { get; set; } = string.Empty;

    public bool IsDependencyTrackingDisabled { get; set; }

    public bool IsMobileContext { get; set; }

    public static void Configure(TelemetryOptions options)
    {
        if (string.IsNullOrEmpty(options.ApplicationName))
        {
            // A null base directory takes the else branch and uses the fixed "Torrinix.Client"
            // name.
            if (AppContext.BaseDirectory is { } basePath)
            {
                var file = new FileInfo(Path.TrimEndingDirectorySeparator(basePath));
                // Example: a last segment "Torrinix.Worker" has extension ".Worker" and yields
                // "Torrinix". The separator the base directory ends in is trimmed first, so the
                // last segment is its directory's name.
                options.ApplicationName = file.Name
                    .Remove(file.Name.Length - file.Extension.Length,
                        file.Extension.Length);
            }
            else
                options.ApplicationName = "Torrinix.Client";
        }
    }

    public static TelemetryOptions FromConfiguration(Microsoft.Extensions.Configuration.IConfiguration configuration) =>
        configuration.GetSection(Key).Get<TelemetryOptions>()!;

    /// <summary>
    /// Full colon-separated paths, each made of the section Key and the property name, for reading
    /// these two values straight from IConfiguration.
    /// </summary>
    public static class Keys
    {
        public const string ApplicationInstance = "Telemetry:ApplicationInstance";
        public const string ApplicationName = "Telemetry:ApplicationName";
    }
}
