using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents compensation information provided by a Home Energy System (HES) application. Includes details about the
/// type of compensation and descriptive headers for each compensation tier.
/// </summary>
public interface IHesAppCompensation : IGraphSerializable
{
    /// <summary>
    /// Gets the header text for the first column in the data table.
    /// </summary>
    string? Header1 { get; }

    /// <summary>
    /// Gets the header text for the second column in the data table.
    /// </summary>
    string? Header2 { get; }

    /// <summary>
    /// Gets the header text for the third column in the data table.
    /// </summary>
    string? Header3 { get; }

    /// <summary>
    /// Gets the type of compensation associated with the reward.
    /// </summary>
    HesApplicationCompensationType? Type { get; }
}
