using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.CSIP.Edges;

/// <summary>
/// Represents an out edge to a device in the CSIP Aggregator SELMELIX Assignment model.
/// </summary>
[AddTypeDiscriminator]
public interface IDevice : IEdgeOut
{
    /// <summary>
    /// Gets the start date value.
    /// </summary>
    DateTimeOffset EffectiveStartDate { get; }

    /// <summary>
    /// Gets the end date value.
    /// </summary>
    DateTimeOffset? EffectiveEndDate { get; }

    /// <summary>
    /// Gets the LFDI value.
    /// </summary>
    string LFDI { get; }

    /// <summary>
    /// Gets the mirror usage points.
    /// </summary>
    IReadOnlyList<IMirrorUsagePointConfiguration> MirrorUsagePoints { get; }
}
