namespace Torrinix.AdminPortal.Models;

/// <summary>
/// Grid readings for the telemetry view. Currents, voltage and curtailment are display strings that
/// default to empty; only Power stays numeric and is null when no reading exists.
/// </summary>
public class DeviceGridTelemetry
{
    /// <summary>
    /// Gets or sets the l1 current.
    /// </summary>
    /// <value>
    /// The l1 current.
    /// </value>
    public string L1Current { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the l2 current.
    /// </summary>
    /// <value>
    /// The l2 current.
    /// </value>
    public string L2Current { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the voltage.
    /// </summary>
    /// <value>
    /// The voltage.
    /// </value>
    public string Voltage { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the power.
    /// </summary>
    /// <value>
    /// The power.
    /// </value>
    public double? Power { get; set; }

    /// <summary>
    /// Gets or sets the curtail import.
    /// </summary>
    /// <value>
    /// The curtail import.
    /// </value>
    public string CurtailedImport { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the curtail export.
    /// </summary>
    /// <value>
    /// The curtail export.
    /// </value>
    public string CurtailedExport { get; set; } = string.Empty;
}
