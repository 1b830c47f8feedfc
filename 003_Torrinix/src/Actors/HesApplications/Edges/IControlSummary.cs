using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Exposes the definition of control or a SelmeLix device.
/// </summary>
[AddTypeDiscriminator]
public interface IControlSummary : IEdgeOut
{
    /// <summary>
    /// Gets the full control definition associated with the event.
    /// </summary>
    IControl? Control { get; }

    /// <summary>
    /// Gets the control summary definition.
    /// </summary>
    [Obsolete("Please use the Control property.")]
    IControlSummaryDefinition? Definition { get; }
}
