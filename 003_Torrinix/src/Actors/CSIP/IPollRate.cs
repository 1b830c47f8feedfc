using System;
using Torrinix.Graph;

namespace Torrinix.Actors.CSIP;

/// <summary>
/// Contains interface attributes for a PollRate.
/// </summary>
public interface IPollRate : IGraphSerializable
{
    /// <summary>
    /// Gets the value of the poll rate attribute.
    /// </summary>
    uint PollRateValue { get; }

    /// <summary>
    /// Gets the last fetched datetime.
    /// </summary>
    DateTimeOffset LastFetchedDatetimeUTC { get; }

    /// <summary>
    /// Gets the source href URI.
    /// </summary>
    string SourceHref { get; }

    /// <summary>
    /// Gets the source.
    /// </summary>
    string Source { get; }
}
