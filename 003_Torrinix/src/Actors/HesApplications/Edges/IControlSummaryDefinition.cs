using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Exposes the summary definition of control or a SelmeLix device.
/// </summary>
public interface IControlSummaryDefinition : IGraphSerializable
{
    /// <summary>
    /// Gets the current status of the control event.
    /// </summary>
    [JsonPropertyName("status")]
    ControlEventStatus ControlEventStatus { get; }

    /// <summary>
    /// Gets the unique identifier for the control associated with the event.
    /// </summary>
    string ControlId { get; }

    /// <summary>
    /// Gets the end date and time for the time span, expressed as a Unix timestamp in seconds since the Unix epoch.
    /// </summary>
    [JsonPropertyName("end")]
    long? EndDate { get; }

    /// <summary>
    /// Gets the EVDC energy readings associated with the instance.
    /// </summary>
    [JsonPropertyName("evdc")]
    IEnergyReadingsType? EVDCReadings { get; }

    /// <summary>
    /// Gets the grid energy readings associated with the instance.
    /// </summary>
    [JsonPropertyName("grid")]
    IEnergyReadingsType? GridReadings { get; }

    /// <summary>
    /// Gets the DER-management restriction type for this instance.
    /// </summary>
    [JsonPropertyName("type")]
    string RestrictionType { get; }

    /// <summary>
    /// Gets the start date and time for the interval, expressed as a Unix timestamp in seconds since the Unix epoch.
    /// </summary>
    [JsonPropertyName("start")]
    long StartDate { get; }
}
