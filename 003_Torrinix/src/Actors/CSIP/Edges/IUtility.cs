using System;
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.CSIP.Edges;

/// <summary>
/// Represents an in edge from a utility in the CSIP Aggregator SELMELIX Assignment.
/// </summary>
[AddTypeDiscriminator]
public interface IUtility : IEdgeIn
{
    /// <summary>
    /// Gets the start date value.
    /// </summary>
    DateTimeOffset EffectiveStartDate { get; }

    /// <summary>
    /// Gets the end date value.
    /// </summary>
    DateTimeOffset? EffectiveEndDate { get; }
}
