using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request to initiate a control operation in an HES application.
/// </summary>
/// <remarks>This interface defines the structure of a request message used to trigger control events within the
/// HES application framework. Implementations of this interface are typically used to specify the details of the
/// control event, such as the target, parameters, and conditions under which the control should be executed.</remarks>
[ApplicationRequestType(HesApplicationRequestType.ControlRequest)]
public interface IHesApplicationControlRequest : IHesApplicationRequest
{
    /// <summary>
    /// Gets the control associated with the current event.
    /// </summary>
    [JsonPropertyName("data")]
    IControl Control { get; }
}
