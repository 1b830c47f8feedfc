using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request to update earnings information associated with a control event in the control system.
/// </summary>
/// <remarks>This interface defines the structure for requests that update earnings data for specific control
/// events. Implementations should provide valid earnings and control details to ensure accurate processing by the
/// control system.</remarks>
[ApplicationRequestType(HesApplicationRequestType.ControlEarningsUpdateRequest)]
public interface IHesApplicationControlEarningsUpdateRequest : IHesApplicationRequest
{
    /// <summary>
    /// Gets the earnings information associated with the control event.
    /// </summary>
    [JsonPropertyName("data")]
    IControlEarnings ControlEarnings { get; }

    /// <summary>
    /// Gets the unique identifier for the control associated with the event.
    /// </summary>
    string ControlId { get; }
}
