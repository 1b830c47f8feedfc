// Part of the stand-in for the Torrinix cloud service (stubs/GraphService): the service's settings, from the
// "Gateway" section of appsettings.json.
namespace Torrinix.GraphService;

public sealed class GatewayOptions
{
    /// <summary>The actor id of the Torrinix application that users connect to (the `_aid` of their Connected).</summary>
    public Guid ApplicationId { get; set; }

    /// <summary>The host name the actor logic puts into vertex URIs (device certificate SANs).</summary>
    public string HostName { get; set; } = "127.0.0.1";

    /// <summary>The document store: `cosmosdb-server --no-ssl` on 127.0.0.1.</summary>
    public string StoreEndpoint { get; set; } = "http://127.0.0.1:3001";

    public string Database { get; set; } = "torrinix";

    /// <summary>Lifetime of the resource tokens the gateway issues, in seconds.</summary>
    public int TokenLifetimeSeconds { get; set; } = 3600;

    /// <summary>Run the requests forwarded with `_s`=Inner through the project's controllers in a server context.</summary>
    public bool RunControllers { get; set; } = true;

    /// <summary>Serve the admin portal's static files (007, Blazor WebAssembly).</summary>
    public bool ServePortal { get; set; }
}
