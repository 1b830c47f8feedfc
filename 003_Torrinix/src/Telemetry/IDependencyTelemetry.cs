using Microsoft.Extensions.Logging;

namespace Torrinix.Telemetry;

/// <summary>
/// A tracked operation; disposing it ends the operation.
/// </summary>
public interface IDependencyTelemetry : IDisposable
{
    string Id { get; }

    void TrackException(Exception exception, ILogger? logger = null);

    void IncrementRequestCharge(double increment);

    void TrackRequestCharge(double value, string? actorId = null);
}
