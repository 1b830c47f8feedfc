namespace Torrinix.Telemetry;

/// <summary>
/// The kinds of cost metrics.
/// </summary>
public enum MetricCost
{
    Compute,
    RequestCharge
}
