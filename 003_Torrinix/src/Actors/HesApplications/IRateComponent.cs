using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Defines a component of an energy Rate, including its type, associated intervals, and applicable power limits.
/// </summary>
/// <remarks>Implementations of this interface are used to model the breakdown of rates for energy consumption or
/// generation, such as distinguishing between peak and off-peak periods or power thresholds. This is useful for billing
/// systems or energy management applications where rates vary by time and power usage. The interface extends
/// IGraphSerializable for compatibility with serialization frameworks.</remarks>
public interface IRateComponent : IGraphSerializable
{
    /// <summary>
    /// Gets the collection of time intervals and their associated rates.
    /// </summary>
    IReadOnlyList<IRateComponentInterval> Intervals { get; }

    /// <summary>
    /// Gets the power limits that govern the usage or generation within the rate component.
    /// </summary>
    IRateLimits? Limits { get; }

    /// <summary>
    /// Gets the rate type associated with the component.
    /// </summary>
    RateType Type { get; }
}
