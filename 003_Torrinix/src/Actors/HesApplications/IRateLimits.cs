using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a range of power limits, specified by minimum and maximum values.
/// </summary>
/// <remarks>This interface is typically used to define upper and lower bounds for power consumption or output in
/// applications such as energy management or monitoring systems. Implementations may enforce that the minimum value is
/// less than or equal to the maximum value. The interface supports serialization through its inheritance from
/// IGraphSerializable.</remarks>
public interface IRateLimits : IGraphSerializable
{
    /// <summary>
    /// Gets the maximum allowable power level for the operation, measured in watts.
    /// </summary>
    int? EndPower { get; }

    /// <summary>
    /// Gets the minimum power threshold, specified in watts, for the operation.
    /// </summary>
    int? StartPower { get; }
}
