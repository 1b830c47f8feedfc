using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request notifying that the status of a control has changed.
/// </summary>
/// <remarks>This interface defines the structure of a request message sent when a control's status changes. Clients can
/// use this information to react to updates in control state, such as enabling or disabling features in response to
/// changes in device or system status.</remarks>
[ApplicationRequestType(HesApplicationRequestType.ControlStatusChanged)]
public interface IHesApplicationControlStatusChangedRequest : IHesApplicationRequest
{
    /// <summary>
    /// Gets the current status of the control associated with this event.
    /// </summary>
    [JsonPropertyName("data")]
    IControlStatus ControlStatus { get; }
}
