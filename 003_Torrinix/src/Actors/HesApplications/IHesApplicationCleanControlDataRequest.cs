using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request to initiate the cleaning of control data from the control systems.
/// </summary>
/// <remarks>This interface defines the structure of a request message used to clean control data based on a
/// specified control identifier. Implementations of this interface are typically used in scenarios where control data
/// needs to be cleaned for maintenance or configuration purposes.</remarks>
[ApplicationRequestType(HesApplicationRequestType.CleanControlDataRequest)]
public interface IHesApplicationCleanControlDataRequest : IHesApplicationRequest
{
    /// <summary>
    /// Gets the unique identifier for the control associated with the event.
    /// </summary>
    [JsonPropertyName("data")]
    string ControlId { get; }
}
