using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.Internal;

namespace Torrinix.Environments;

/// <summary>
/// The environment this process runs in, read from the process environment variables.
/// </summary>
public static class CurrentEnvironment
{
    /// <summary>
    /// The hosting environment; its name comes from DOTNET_ENVIRONMENT or ASPNETCORE_ENVIRONMENT and
    /// is Production when neither is set.
    /// </summary>
    public static IHostEnvironment Hosting { get; } = new HostingEnvironment
    {
        EnvironmentName = Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT")
            ?? Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")
            ?? Microsoft.Extensions.Hosting.Environments.Production,
        ApplicationName = AppDomain.CurrentDomain.FriendlyName,
        ContentRootPath = AppContext.BaseDirectory,
        ContentRootFileProvider = new NullFileProvider()
    };

    /// <summary>
    /// True when the process runs on an Azure cloud host (App Service or Functions).
    /// </summary>
    public static bool IsCloudHost() => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("WEBSITE_INSTANCE_ID"));
}
