// Stand-in for the Torrinix cloud service that is not in the code base. It hosts, on 127.0.0.1:
// - the sign-in stand-in (OpenID Connect) that the admin portal's /authentication/* flow uses (SignIn/);
// - the WebSocket gateway at /ws/selmelix (Gateway, GatewaySession) with the server context the project's controllers
//   run in (ServerRunner, ServerContext, StoreGraph) and 002's providers (ProviderRegistration);
// - the document store's token URIs at /store/... (DocumentStore, in front of `cosmosdb-server --no-ssl`);
// - the portal's static files (setting Gateway:ServePortal).
using Torrinix.Configuration;
using Torrinix.GraphService;
using Torrinix.GraphService.SignIn;
using Torrinix.Telemetry;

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

var app = builder.Build();
app.Services.GetRequiredService<TelemetryProvider>();
await app.Services.GetRequiredService<DocumentStore>().CreateAsync(app.Lifetime.ApplicationStopping);
app.UseWebSockets();
if (servePortal)
{
    app.UseBlazorFrameworkFiles();
    app.UseStaticFiles();
}
app.MapSignIn();
app.Map("/ws/selmelix", (HttpContext context, Gateway gateway) => gateway.AcceptAsync(context));
app.Map("/store/{**path}", (HttpContext context, string path, DocumentStore store) => store.ProxyAsync(context, path));
if (servePortal) app.MapFallbackToFile("index.html");
app.Run();
