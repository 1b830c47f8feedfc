using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class DeviceEnergy
{
    /// <summary>
    /// Gets or sets a value indicating whether [black out mode].
    /// </summary>
    /// <value>
    /// <c>true</c> if [black out mode]; otherwise, <c>false</c>.
    /// </value>
    public bool? BlackoutMode { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [charging with sun].
    /// </summary>
    /// <value>
    /// <c>true</c> if [charging with sun]; otherwise, <c>false</c>.
    /// </value>
    public bool? ChargingWithSun { get; set; }

    /// <summary>
    /// Gets or sets the ev ac charging state.
    /// </summary>
    /// <value>
    /// The ev ac charging state.
    /// </value>
    public ChargingState? EvAcChargingState { get; set; }

    /// <summary>
    /// Gets or sets the ev ac power.
    /// </summary>
    /// <value>
    /// The ev ac power.
    /// </value>
    public double? EvAcPower { get; set; }

    /// <summary>
    /// Gets or sets the ev dc charging state.
    /// </summary>
    /// <value>
    /// The ev dc charging state.
    /// </value>
    public ChargingState? EvDcChargingState { get; set; }

    /// <summary>
    /// Gets or sets the ev dc power.
    /// </summary>
    /// <value>
    /// The ev dc power.
    /// </value>
    public double? EvDcPower { get; set; }

    /// <summary>
    /// Gets or sets the ev dc state of charge.
    /// </summary>
    /// <value>
    /// The ev dc state of charge.
    /// </value>
    public double? EvDcStateOfCharge { get; set; }

    /// <summary>
    /// Gets or sets the grid curtailed export.
    /// </summary>
    /// <value>
    /// The grid curtailed export.
    /// </value>
    public string GridCurtailedExport { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the grid curtailed import.
    /// </summary>
    /// <value>
    /// The grid curtailed import.
    /// </value>
    public string GridCurtailedImport { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets a value indicating whether [power boost mode].
    /// </summary>
    /// <value>
    /// <c>true</c> if [power boost mode]; otherwise, <c>false</c>.
    /// </value>
    public bool? PowerBoostMode { get; set; }

    /// <summary>
    /// Gets or sets the battery soc.
    /// </summary>
    /// <value>
    /// The battery soc.
    /// </value>
    public string BatterySoc { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the battery power.
    /// </summary>
    /// <value>
    /// The battery power.
    /// </value>
    public double? BatteryPower { get; set; }

    /// <summary>
    /// Gets or sets the state of the battery.
    /// </summary>
    /// <value>
    /// The state of the battery.
    /// </value>
    public ChargingState? BatteryState { get; set; }

    /// <summary>
    /// Gets or sets the net zero.
    /// </summary>
    /// <value>
    /// The net zero.
    /// </value>
    public string? NetZero { get; set; }

    /// <summary>
    /// Gets or sets the pv power.
    /// </summary>
    /// <value>
    /// The pv power.
    /// </value>
    public double? PvPower { get; set; }

    /// <summary>
    /// Gets or sets the pv state.
    /// </summary>
    /// <value>
    /// The pv state.
    /// </value>
    public CommunicationState? PvState { get; set; }

    /// <summary>
    /// Gets or sets the home power.
    /// </summary>
    /// <value>
    /// The home power.
    /// </value>
    public double? HomePower { get; set; }

    /// <summary>
    /// Gets or sets the grid power.
    /// </summary>
    /// <value>
    /// The grid power.
    /// </value>
    public double? GridPower { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [v2 h].
    /// </summary>
    /// <value>
    /// <c>true</c> if [v2 h]; otherwise, <c>false</c>.
    /// </value>
    public bool? V2H { get; set; }
}
