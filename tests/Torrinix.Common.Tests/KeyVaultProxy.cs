using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace Torrinix.Common.Tests;

/// <summary>
/// Points HTTPS_PROXY at the Key Vault stand-in's proxy port before any HTTP client of this process reads it (only
/// Key Vault is reached over HTTPS here; Azurite and the Meteomatics stand-in are plain HTTP).
/// </summary>
internal static class KeyVaultProxy
{
    public static int Port { get; private set; }

    [ModuleInitializer]
    internal static void Initialize()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Environment.SetEnvironmentVariable("HTTPS_PROXY", $"http://127.0.0.1:{Port}");
    }
}
