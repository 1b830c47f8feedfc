/*
 * Holds the status values a parent passes to an EV device view (charging state, time zone, online
 * flag, meter reading, state of charge and transaction type). It turns the meter's duration, given
 * in seconds, into a localized hours-and-minutes text for display.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceEV
{
    [Authorize]
    public partial class DeviceEV : SelmelixComponent
    {
        [Parameter] public ChargingState Chargingstate { get; set; } = ChargingState.Unknown;
        /// <summary>
        /// Defaults to an IANA time zone id when the parent sets none.
        /// </summary>
        [Parameter] public string TimeZone { get; set; } = "America/Toronto";
        [Parameter] public bool IsOnline { get; set; }
        /// <summary>
        /// Marked non-null, yet GetDuration still checks it with ?., so a missing reading gives a
        /// null duration rather than an exception.
        /// </summary>
        [Parameter] public DeviceMeterValue MeterData { get; set; } = null!;
        [Parameter] public string StateOfCharge { get; set; } = null!;
        [Parameter] public TransactionType TransactionType { get; set; }

        public string? GetDuration()
        {
            string? output = null;

            if (MeterData?.DurationValue is not null)
            {
                // Only total hours and Minutes are read, so leftover seconds are dropped.
                // For example, 3720 seconds gives "1 hour 2 minutes", and 90061 seconds gives "25
                // hours 1 minute".
                var timeSpan = TimeSpan.FromSeconds(MeterData.DurationValue.Value);
                var hours = (int)timeSpan.TotalHours;
                // Each unit word is looked up through Loc under a singular or plural key, with the
                // plural chosen only when the count is above one.
                var minute = $"{timeSpan.Minutes} {(timeSpan.Minutes > 1 ? Loc["minutes"] : Loc["minute"])}";
                var hour = $"{hours} {(hours > 1 ? Loc["hours"] : Loc["hour"])}";
                // The hours part is left out under one hour, so 125 seconds gives just "2
                // minutes".
                output = (hours > 0 ? hour + " " : string.Empty) + minute;
            }

            return output;
        }
    }
}
