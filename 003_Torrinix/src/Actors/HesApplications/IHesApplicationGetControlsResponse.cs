using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a response containing a collection of controls retrieved from an HES application.
/// </summary>
/// <remarks>This interface is typically returned by methods that query and retrieve control information from HES
/// applications. Implementations provide access to the list of controls through the Controls property, which may be
/// empty if no controls are available or relevant to the request.</remarks>
[ApplicationResponseType(HesApplicationResponseType.GetControlsResponse)]
public interface IHesApplicationGetControlsResponse : IHesApplicationResponse
{
    /// <summary>
    /// Gets the collection of controls associated with this instance.
    /// </summary>
    [JsonPropertyName("data")]
    IReadOnlyList<IControl> Controls { get; }
}
