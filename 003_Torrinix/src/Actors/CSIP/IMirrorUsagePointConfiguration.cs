using Torrinix.Graph;

namespace Torrinix.Actors.CSIP;

/// <summary>
/// Defines the contract for a mirror usage point configuration.
/// </summary>
public interface IMirrorUsagePointConfiguration : IGraphSerializable
{
    /// <summary>
    /// Gets the description.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Gets the location.
    /// </summary>
    string Location { get; }

    /// <summary>
    /// Gets the meter reading MRID.
    /// </summary>
    string MeterReadingMRID { get; }
}
