using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a response indicating that the status of a specific HES application control has changed.
/// </summary>
/// <remarks>This interface is typically used to convey updates about the current state of an HES application
/// control, such as changes in availability or operational status. Clients can use the information provided to update
/// user interfaces or trigger other actions in response to control status changes.</remarks>
[ApplicationResponseType(HesApplicationResponseType.ControlStatusChanged)]
public interface IHesApplicationControlStatusChangedResponse : IHesApplicationResponse
{
    /// <summary>
    /// Gets the current status of the control associated with the event.
    /// </summary>
    [JsonPropertyName("data")]
    IControlStatus ControlStatus { get; }
}
