using System.Collections.Concurrent;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.JsonWebTokens;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Authentication.Certificates;
using Torrinix.Client.Authentication;
using Torrinix.Client.Configuration;
using Torrinix.Client.Graph;
using Torrinix.Device;
using Torrinix.Graph;
using Torrinix.GraphService;
using Torrinix.GraphService.SignIn;
using Torrinix.Messaging;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The service stand-in (stubs/GraphService) started in-process on a free 127.0.0.1 port with its own settings file
/// and a fresh database in cosmosdb-server (127.0.0.1:3001, tests/services/start.sh); the first administrator of the
/// sign-in stand-in signed in through authorize + token (PKCE) with a client context like the portal's; the station
/// (stubs/Device) registered by that administrator (StationRegistration) and connected on 004's ClientDeviceContext
/// with the station's own handler. Every request the station receives is kept in <see cref="StationRequests"/>.
/// Use it in a test class with [Collection(ServiceTestCollection.Name)] and a ServiceHarness constructor parameter.
/// </summary>
public sealed class ServiceHarness : IAsyncLifetime
{
    public const string AdminUserName = "admin@selmelix.test";
    public const string AdminPassword = "admin";
    public const string ReaderUserName = "reader@selmelix.test";
    public const string ReaderPassword = "reader";

    private readonly CancellationTokenSource lifetime = new();
    private readonly List<IAsyncDisposable> contexts = [];
    private ServiceProvider services = null!;
    private X509Certificate2 stationCertificate = null!;
    private string stationFolder = null!;

    /// <summary>The running service.</summary>
    public WebApplication Service { get; private set; } = null!;

    /// <summary>Its address, e.g. http://127.0.0.1:41234/ (the sign-in stand-in's issuer).</summary>
    public Uri BaseAddress { get; private set; } = null!;

    /// <summary>The client settings that point at it (SocketEndPoint ws://127.0.0.1:port/ws/).</summary>
    public TorrinixClientOptions Options { get; private set; } = null!;

    public ILoggerFactory LoggerFactory => services.GetRequiredService<ILoggerFactory>();

    /// <summary>The tenant of the sign-in stand-in's users (and of the station).</summary>
    public Guid TenantId { get; private set; }

    /// <summary>The first administrator's context (AccountId = the user's object id).</summary>
    public UserContext AdminContext { get; private set; } = null!;

    /// <summary>The first administrator's graph client.</summary>
    public TorrinixGraphClient Admin => AdminContext.GraphClient;

    /// <summary>The registered, connected station.</summary>
    public Guid StationId { get; } = Guid.NewGuid();

    /// <summary>The station's own graph client (device context).</summary>
    public TorrinixGraphClient Station { get; private set; } = null!;

    /// <summary>Every request the station received, oldest first.</summary>
    public ConcurrentQueue<RequestMessage> StationRequests { get; } = new();

    /// <summary>When set, answers the station's requests instead of its handler (cleared by <see cref="ResetStation"/>).</summary>
    public Func<RequestMessage, ValueTask<ResponseMessage>>? StationAnswer { get; set; }

    public async Task InitializeAsync()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "stubs", "GraphService", "appsettings.json")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar)) ?? throw new InvalidOperationException("stubs/GraphService not found above the test folder.");
        Service = await ServiceHost.BuildAsync([
            "--contentRoot", Path.Combine(root, "stubs", "GraphService"),
            "--urls", "http://127.0.0.1:0",
            "--Gateway:Database", $"tests-{Guid.NewGuid():N}",
            "--Logging:LogLevel:Default", "Warning",
        ]);
        await Service.StartAsync();
        BaseAddress = new Uri(Service.Urls.First().TrimEnd('/') + "/");
        Options = new TorrinixClientOptions { HostName = "127.0.0.1", SocketEndPoint = $"ws://{BaseAddress.Authority}/ws/" };
        TenantId = Guid.Parse(Service.Services.GetRequiredService<IOptions<SignInOptions>>().Value.TenantId);

        services = new Microsoft.Extensions.DependencyInjection.ServiceCollection()
            .AddLogging(logging => logging.AddSimpleConsole().SetMinimumLevel(LogLevel.Warning))
            .AddCosmosRestHttpClient()
            .AddTorrinixProviders(Service.Configuration)
            .BuildServiceProvider();

        AdminContext = await SignInAsync(AdminUserName, AdminPassword);

        stationFolder = Directory.CreateTempSubdirectory("torrinix-station-").FullName;
        stationCertificate = StationCertificate.LoadOrCreate(Path.Combine(stationFolder, "station.pfx"), StationId, TenantId, Guid.NewGuid(),
            CertificateExtensions.UriForVertex<SelmelixDevice>(Options.HostName, StationId));
        await StationRegistration.RegisterAsync(Admin, stationCertificate, AdminContext.PrincipalId, "Test station");

        var handler = new StationHandler(LoggerFactory.CreateLogger("Station"));
        Station = await ClientDeviceContext.CreateAsync(services, Options, LoggerFactory, services.GetRequiredService<CosmosRestClient>(), stationCertificate,
            request =>
            {
                StationRequests.Enqueue(request);
                return StationAnswer?.Invoke(request) ?? handler.HandleAsync(request);
            }, lifetime.Token).WaitAsync(TimeSpan.FromSeconds(20));
    }

    /// <summary>A user of the sign-in stand-in, signed in through its authorize and token endpoints, connected to the service.</summary>
    public async Task<UserContext> SignInAsync(string userName, string password)
    {
        var token = await UserSignIn.GetAccessTokenAsync(BaseAddress, "torrinix-admin-portal", userName, password);
        var context = await UserContext.CreateAsync(services, Options, LoggerFactory, services.GetRequiredService<CosmosRestClient>(),
            new JsonWebToken(token), lifetime.Token).WaitAsync(TimeSpan.FromSeconds(20));
        contexts.Add(context);
        return context;
    }

    /// <summary>The last request the station received, as the type the test expects.</summary>
    public T LastStationRequest<T>() where T : RequestMessage
        => Assert.IsType<T>(StationRequests.LastOrDefault());

    /// <summary>Forgets the received requests and the answer override.</summary>
    public void ResetStation()
    {
        StationRequests.Clear();
        StationAnswer = null;
    }

    public async Task DisposeAsync()
    {
        await lifetime.CancelAsync();
        foreach (var context in contexts)
            await context.DisposeAsync();
        await Service.StopAsync();
        await Service.DisposeAsync();
        await services.DisposeAsync();
        stationCertificate.Dispose();
        Directory.Delete(stationFolder, true);
    }
}
