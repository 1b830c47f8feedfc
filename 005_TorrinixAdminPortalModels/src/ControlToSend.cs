using System;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.AdminPortal.Models
{
    /// <summary>
    /// Form input for a new control; dates and times are entered separately.
    /// </summary>
    public class ControlToSend
    {
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Requires EndDate to be set; a missing EndTime gives midnight.
        /// </summary>
        public DateTime EndDateTime => EndDate.Value.Date.Add(EndTime ?? TimeSpan.Zero);

        public TimeSpan? EndTime { get; set; }

        public Application? Provider { get; set; }

        public RestrictionType RestrictionType
        {
            // Consumption limits import and DcDischarge limits discharge; every other type limits
            // export.
            get => Type switch
            {
                ControlType.Consumption => RestrictionType.Consumption,
                ControlType.DcDischarge => RestrictionType.EVDCDischarge,
                _ => RestrictionType.Export,
            };
        }
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Requires StartDate to be set, with the same midnight fallback as EndDateTime.
        /// </summary>
        public DateTime StartDateTime => StartDate.Value.Date.Add(StartTime ?? TimeSpan.Zero);

        public TimeSpan? StartTime { get; set; }

        public ControlPriority Priority { get; set; } = ControlPriority.Normal;

        public ControlType Type { get; set; } = ControlType.Consumption;

        public double Value { get; set; } = 1;
    }
}
