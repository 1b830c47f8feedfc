/*
 * Holds the meter readings for one transaction. The measurements are nullable and stay null until
 * filled, and EnergyRange is derived from EnergyValue.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Extensions;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class DeviceMeterValue
{
    public decimal? CurrentValue { get; set; }

    public string? Direction { get; set; }

    public double? DurationValue { get; set; }

    public DateTimeOffset? EndDate { get; set; }

    /// <summary>
    /// Multiplies EnergyValue by 0.2 and formats the result with no decimals. For example, 123
    /// gives 24.6, which is shown as "25". The result is null when EnergyValue is null.
    /// </summary>
    public string? EnergyRange => EnergyValue != null
        ? (decimal.ToDouble(EnergyValue.Value) * 0.2).ToString("0")
        : null;

    public decimal? EnergyValue { get; set; }

    public decimal? LimitValue { get; set; }

    public decimal? PowerValue { get; set; }

    public string? StartDate { get; set; }

    public string? StartDateTime { get; set; }

    public decimal? StateOfCharge { get; set; }

    public string? TransactionId { get; set; }

    public DateTimeOffset TransactionTimestamp { get; set; }

    public TransactionType Type { get; set; }

    public decimal? VoltageValue { get; set; }
}
