using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class Phase
{
    /// <summary>
    /// Gets or sets the direction.
    /// </summary>
    /// <value>
    /// The direction.
    /// </value>
    public string? Direction { get; set; }

    /// <summary>
    /// Gets or sets the duration.
    /// </summary>
    /// <value>
    /// The duration.
    /// </value>
    public TimeSpan? Duration { get; set; }

    /// <summary>
    /// The formatted strings are set separately from the raw values, so updating only one side
    /// leaves them out of step.
    /// </summary>
    public string? DurationStr { get; set; }

    /// <summary>
    /// Gets or sets the end date.
    /// </summary>
    /// <value>
    /// The end date.
    /// </value>
    public long? EndDate { get; set; }

    public string? EndDateStr { get; set; }

    public string? EndTime { get; set; }

    /// <summary>
    /// Gets or sets the energy.
    /// </summary>
    /// <value>
    /// The energy.
    /// </value>
    public decimal? Energy { get; set; }

    /// <summary>
    /// Discharging phases get a leading " - ", for example 3.2 becomes " - 3.2". A null Energy
    /// gives " - " when discharging and null otherwise.
    /// </summary>
    public string? EnergyStr => Direction == nameof(EvChargingState.Discharging)
        ? $" - {Energy?.ToString("0.0")}"
        : Energy?.ToString("0.0");

    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <value>
    /// The identifier.
    /// </value>
    public string? Id { get; set; }

    /// <summary>
    /// Gets or sets the start date.
    /// </summary>
    /// <value>
    /// The start date.
    /// </value>
    public long? StartDate { get; set; }

    public string StartDateStr { get; set; }

    public string StartTime { get; set; }
}
