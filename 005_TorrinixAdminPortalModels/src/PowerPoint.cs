namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class PowerPoint
{
    public PowerPoint(DateTime datetimeLocal, decimal? energy)
    {
        DeviceTime = datetimeLocal;
        // Unlike EnergyPoint, this rounds to nearest-even at two decimals, so 1.005 becomes 1.00
        // and 1.015 becomes 1.02. A null input stays null.
        Power = energy == null ? null : Math.Round(energy.Value * 100) / 100;
    }

    /// <summary>
    /// Gets or sets the device time.
    /// </summary>
    /// <value>
    /// The device time.
    /// </value>
    public DateTime DeviceTime { get; set; }

    /// <summary>
    /// Gets or sets the power.
    /// </summary>
    /// <value>
    /// The power.
    /// </value>
    public decimal? Power { get; set; }
}
