/*
 * Holds one control event for display: its time window in UTC and UI form, priority, status,
 * curtailment values, curves and parameters. Derived properties classify it as default or ongoing
 * and turn the numeric priority into a ControlPriority name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Models;
public class Control
{
    public string CurtailmentExport { get; set; } = string.Empty;
    public string CurtailmentImport { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public DateTime EndDateUtc { get; set; } = DateTime.MinValue;
    public DateTime EndDateUtcUi { get; set; } = DateTime.MinValue;
    public int Duration { get; set; }
    public bool IsCanceling { get; set; }
    public bool IsDefault { get; set; }
    /// <summary>
    /// A zero duration counts as default-continue even when IsDefault is false.
    /// </summary>
    public bool IsDefaultContinue { get => IsDefault || Duration is 0; }
    public bool IsOngoing
    {
        // A null Status is neither Planned nor Active, so such an event is not ongoing.
        get => Status is ControlEventStatus.Planned or ControlEventStatus.Active;
    }
    public int Priority { get; set; }
    public string PriorityValue
    {
        // Priority is sent as ControlPriority (High = 1, Normal = 2, Low = 3): 1 or below is High,
        // 3 or above is Low, and only 2 is Normal.
        get =>
            Priority switch
            {
                <= 1 => ControlPriority.High.ToString(),
                >= 3 => ControlPriority.Low.ToString(),
                _ => ControlPriority.Normal.ToString()
            };
    }
    public string Id { get; set; } = string.Empty;
    public IEnumerable<ICurve> Curves { get; set; } = Enumerable.Empty<ICurve>();
    public IEnumerable<IParameter> Parameters { get; set; } = Enumerable.Empty<IParameter>();
    public string Source { get; set; } = string.Empty;
    public DateTime StartDateUtc { get; set; } = DateTime.MinValue;
    public DateTime StartDateUtcUi { get; set; } = DateTime.MinValue;
    public ControlEventStatus? Status { get; set; }
    public string Type { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;

    /// <summary>
    /// Passes the span between the UI start and end dates to the LivePercentage extension, along
    /// with a window of (int)timeWindow hours and the ratio.
    /// </summary>
    public string LivePercentage(TimeWindowEnum timeWindow = TimeWindowEnum.WholeDay, double ratio = 1) =>
        (EndDateUtcUi - StartDateUtcUi).LivePercentage(TimeSpan.FromHours((int)timeWindow), ratio);
}
