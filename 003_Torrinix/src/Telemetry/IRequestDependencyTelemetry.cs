namespace Torrinix.Telemetry;

/// <summary>
/// A tracked request message operation.
/// </summary>
public interface IRequestDependencyTelemetry : IDependencyTelemetry
{
    void TrackResponse(IResponseMessage response);
}
