using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a response containing a list of controls and relevant metadata for an HES application summary
/// operation.
/// </summary>
/// <remarks>This interface defines the structure of the response returned by operations that list control
/// summaries within an HES application context. It typically includes both the collection of controls and a
/// continuation token, which can be used to retrieve additional pages of results if the data set is large.</remarks>
[ApplicationResponseType(HesApplicationResponseType.HesApplicationListControlSummaryResponse)]
public interface IHesApplicationListControlSummaryResponse : IHesApplicationResponse
{
    /// <summary>
    /// Gets the continuation token for lazy-loading additional pages of data.
    /// </summary>
    string? ContinuationToken { get; }

    /// <summary>
    /// Gets the collection of controls associated with the current instance.
    /// </summary>
    IReadOnlyList<IControl> ControlList { get; }
}
