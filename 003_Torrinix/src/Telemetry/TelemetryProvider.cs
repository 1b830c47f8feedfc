/*
 * Sets up the static Telemetry state on construction, rejecting an empty ApplicationName, and
 * flushes the telemetry client on disposal; constructing another provider runs Initialize again
 * and replaces that shared state.
 */
using Torrinix.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Torrinix.Telemetry;

public sealed class TelemetryProvider : IDisposable
{
    private bool disposed;

    public TelemetryProvider(IOptions<TelemetryOptions> telemetryOptions, ILogger<TelemetryProvider> logger,
        IOptionsMonitor<TorrinixLoggerOptions> loggingOptions)
    {
        Guard.Throw.ArgumentException(string.IsNullOrEmpty(telemetryOptions.Value.ApplicationName),
            nameof(TelemetryOptions.ApplicationName));

        Telemetry.Initialize(telemetryOptions.Value, logger, loggingOptions);
    }

    public void Dispose()
    {
        // Only the first Dispose flushes; nothing in Telemetry is reset.
        if (disposed)
        {
            return;
        }

        disposed = true;

        Telemetry.Flush();
    }
}
