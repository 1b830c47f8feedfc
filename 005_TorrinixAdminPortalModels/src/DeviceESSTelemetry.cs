namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class for ESS System
/// </summary>
public class DeviceESSTelemetry
{
    /// <summary>
    /// Gets or sets the current.
    /// </summary>
    /// <value>
    /// The current.
    /// </value>
    public string? Current { get; set; }

    /// <summary>
    /// Gets or sets the direction.
    /// </summary>
    /// <value>
    /// The direction.
    /// </value>
    public string? Direction { get; set; }

    /// <summary>
    /// Gets or sets the energy.
    /// </summary>
    /// <value>
    /// The energy.
    /// </value>
    public string? Energy { get; set; }

    /// <summary>
    /// Gets or sets the limit.
    /// </summary>
    /// <value>
    /// The limit.
    /// </value>
    public string? Limit { get; set; }

    /// <summary>
    /// Gets or sets the power.
    /// </summary>
    /// <value>
    /// The power.
    /// </value>
    public string? Power { get; set; }

    /// <summary>
    /// Gets or sets the state of charge.
    /// </summary>
    /// <value>
    /// The state of charge.
    /// </value>
    public string? StateOfCharge { get; set; }

    /// <summary>
    /// Gets or sets the temperature.
    /// </summary>
    /// <value>
    /// The temperature.
    /// </value>
    public double? Temperature { get; set; }

    /// <summary>
    /// Gets or sets the voltage.
    /// </summary>
    /// <value>
    /// The voltage.
    /// </value>
    public string? Voltage { get; set; }
}
