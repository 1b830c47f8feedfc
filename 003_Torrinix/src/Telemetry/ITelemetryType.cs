namespace Torrinix.Telemetry;

/// <summary>
/// Marks a type whose operations are tracked with <see cref="Telemetry.TrackOperation{T}(Guid?, string)"/>.
/// </summary>
public interface ITelemetryType
{
}
