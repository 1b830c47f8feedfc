namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class DeviceHomeTelemetry
{
    /// <summary>
    /// Gets or sets the current.
    /// </summary>
    /// <value>
    /// The current.
    /// </value>
    public string Current { get; set; } = string.Empty;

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
    public string Power { get; set; } = string.Empty;
}
