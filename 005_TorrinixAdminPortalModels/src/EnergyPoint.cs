namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class EnergyPoint
{
    public EnergyPoint()
    {
    }

    /// <summary>
    /// Energy is rounded up to two decimals, for example 10.154 becomes 10.16 and 10.15 stays
    /// 10.15. Negative values round toward zero, so -1.234 becomes -1.23.
    /// </summary>
    public EnergyPoint(DateTime datetimeLocal, decimal energy)
    {
        DeviceTime = datetimeLocal;

        //Ceiling is being used here because we need to round up all the values, otherwise we will have differences between the energy
        //on the daily set and the sessions, because we are only using 1 decimal when extracting sessions.
        // 10,154 would be round to 10,16 wich when we subtract the energy sessions we will have counting sessions with 10000 energy and 154 will go to No session.
        Energy = Math.Ceiling(energy * 100) / 100;
    }

    /// <summary>
    /// Gets or sets the device time.
    /// </summary>
    /// <value>
    /// The device time.
    /// </value>
    public DateTime DeviceTime { get; set; }

    /// <summary>
    /// Gets or sets the energy.
    /// </summary>
    /// <value>
    /// The energy.
    /// </value>
    public decimal Energy { get; set; }
}
