// Part of the stand-in for the Torrinix cloud service (stubs/GraphService): builds the host with everything it serves
// (see Program.cs), so that Program runs it and a test can start it in-process (e.g. with `--urls http://127.0.0.1:0`).
using Torrinix.Configuration;
using Torrinix.GraphService.SignIn;
using Torrinix.Telemetry;

namespace Torrinix.GraphService;

public static class ServiceHost
{
    /// <summary>The host, its document store created and its endpoints mapped; not started yet.</summary>
    public static async Task<WebApplication> BuildAsync(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        // The portal (007, referenced when built with -p:ServePortal=true) is served from its static web assets.
        var servePortal = builder.Configuration.GetValue<bool>("Gateway:ServePortal");
        if (servePortal) builder.WebHost.UseStaticWebAssets();
        // 003's telemetry (Application Insights without a key: the log) must be set up before the project's code runs.
        builder.Services.Configure<TelemetryOptions>(builder.Configuration.GetSection(TelemetryOptions.Key));
        builder.Services.Configure<TorrinixLoggerOptions>(builder.Configuration.GetSection(TorrinixLoggerOptions.Key));
        builder.Services.AddSingleton<TelemetryProvider>();
        builder.Services.Configure<SignInOptions>(builder.Configuration.GetSection("SignIn"));
        builder.Services.AddSingleton<SignInService>();
        builder.Services.Configure<GatewayOptions>(builder.Configuration.GetSection("Gateway"));
        builder.Services.AddSingleton<DocumentStore>();
        builder.Services.AddSingleton<Gateway>();
        builder.Services.AddTorrinixProviders(builder.Configuration);
        builder.Services.AddSingleton<SelmelixStorage>();

        var app = builder.Build();
        app.Services.GetRequiredService<TelemetryProvider>();
        await app.Services.GetRequiredService<DocumentStore>().CreateAsync(app.Lifetime.ApplicationStopping);
        app.Services.GetRequiredService<DocumentStore>().TelemetryWritten = app.Services.GetRequiredService<SelmelixStorage>().AddAnalyticsAsync;
        app.UseWebSockets();
        if (servePortal)
        {
            app.UseBlazorFrameworkFiles();
            app.UseStaticFiles();
        }
        app.MapSignIn();
        app.Map("/ws/selmelix", (HttpContext context, Gateway gateway) => gateway.AcceptAsync(context));
        app.Map("/store/{**path}", (HttpContext context, string path, DocumentStore store) => store.ProxyAsync(context, path));
        app.MapCatalogs();
        if (servePortal) app.MapFallbackToFile("index.html");
        return app;
    }
}
