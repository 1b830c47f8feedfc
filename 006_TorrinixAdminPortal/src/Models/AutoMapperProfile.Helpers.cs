/*
 * Static helpers used by the AutoMapper profile's mappings to turn device, telemetry, firmware and
 * user objects into display values, most falling back to a default or null when input is missing.
 * The methods keep no state and can be called in any order. GetCurrentVersionFromFirmware goes
 * through GetDeviceFirmware, which runs every version string through DecodeVersionNumber.
 */
using AutoMapper;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Principals.Users;
using System.Linq;
using System.Net.Mail;
using System;

namespace Torrinix.AdminPortal.Models;

public partial class AutoMapperProfile : Profile
{
    static ControlEventStatus GetControlStatus(IControlStatus status)
    {
        // A missing status is reported as Created.
        if (status == null) return ControlEventStatus.Created;
        return status.Status;
    }

    static string GetTimeZone(IComponentConfiguration configuration)
    {
        if (configuration is not null)
        {
            // The hard cast assumes every non-null configuration is a SelmelixDeviceConfiguration.
            string timeZone = ((SelmelixDeviceConfiguration)configuration).TimeZone;
            if (timeZone is not null)
            {
                return timeZone;
            }
        }

        // Used when the configuration is null or its TimeZone is null.
        return "America/Toronto";
    }

    /// <summary>
    /// A null name or principal name adds an empty string, so "Ann" with no principal name gives
    /// "ann&amp;&amp;".
    /// </summary>
    static string NormalizedUserInfo(TorrinixUser user)
        => user.DisplayName?.ToLower() + "&&" + user.UserPrincipalName?.ToLower();

    static ChargingState? VehicleToChargingState(IElectricVehicleState? vehicle)
        => vehicle?.ChargingState is not null
        ? vehicle.ChargingState
        : default(ChargingState?);

    /// <summary>
    /// Converts watts to kilowatts rounded to two places, e.g. 7361 gives 7.36.
    /// </summary>
    static decimal? WattsToKiloWatts(ITelemetrySampledValue? value)
        => value is not null ? Math.Round(value.Value / 1000M, 2) : default(decimal?);

    /// <summary>
    /// The first meter value's reading of a measurand divided by <paramref name="divisor"/> (1000
    /// gives kW or kWh from W or Wh), or null when there is no such reading.
    /// </summary>
    static decimal? GetMeasurand(ITransactionEventMeterData data, Measurand measurand, decimal divisor)
        => data.MeterValues?.FirstOrDefault()?.SampledValues?.FirstOrDefault(s => s.Measurand == measurand)?.Value / divisor;

    /// <summary>
    /// The end is Start plus Duration in Unix seconds, e.g. Start 1000 and Duration 600 give 1600
    /// seconds after the epoch as a UTC clock time; if either is missing, the local current time is
    /// used.
    /// </summary>
    static DateTime GetEndDate(IControl currentControl)
        => currentControl.Interval?.Start is null || currentControl.Interval?.Duration is null
            ? DateTime.Now
            : DateTimeOffset.FromUnixTimeSeconds(currentControl.Interval.Start + currentControl.Interval.Duration).DateTime;

    static string? GetPrefixFromEmail(string? emailStr)
    {
        if (emailStr is not null)
        {
            // TryCreate leaves mail null for an unparsable address, so null is returned;
            // "a.b@host" gives "a.b".
            MailAddress.TryCreate(emailStr, out var mail);

            return mail?.User;
        }

        return null;
    }

    /// <summary>
    /// Gives an empty string when firmware is null.
    /// </summary>
    static string GetCurrentVersionFromFirmware(IFirmwareDefinition firmware) => GetDeviceFirmware(firmware)?.CurrentVersion ?? string.Empty;

    static FirmwareDefinition? GetDeviceFirmware(IFirmwareDefinition? firmware)
    {
        if (firmware is null) return null;

        string? currentVersion = DecodeVersionNumber(firmware.CurrentVersion);
        string? targetVersion = DecodeVersionNumber(firmware.TargetVersion);

        var versions = firmware.FirmwareVersions?.Select(f => new FirmwareVersion(f.Name, DecodeVersionNumber(f.Version) ?? string.Empty));

        return new FirmwareDefinition(
            currentVersion,
            firmware.FirmwareUpdateDate,
            versions,
            firmware.IsSynced,
            firmware.TargetRequestId,
            targetVersion,
            firmware.TargetVersionInstallationDate,
            firmware.TargetVersionInstallationProgress,
            firmware.TargetVersionRequestDate,
            firmware.TargetVersionStatus,
            firmware.TargetVersionStatusUpdateDate
            );
    }

    static string? DecodeVersionNumber(string? version)
    {
        // Null, empty or whitespace input is returned as is.
        if (string.IsNullOrWhiteSpace(version)) return version;
        if (!version.Contains('/')) return version;

        var versions = version.Split("/");
        foreach (var fw in versions)
        {
            // Returns the first segment whose dot-separated parts are all digits, e.g. "abc/1.2.3"
            // gives "1.2.3"; an empty part also passes, so "/abc" gives "".
            if (fw.Split('.').AsEnumerable().All(s => s.All(c => char.IsDigit(c)))) return fw;
        }

        // If no segment is all digits, the whole input is returned.
        return version;
    }
}
