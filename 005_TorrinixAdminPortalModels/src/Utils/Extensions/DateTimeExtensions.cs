/*
 * Converts between Unix seconds, UTC, the machine's local time and a device's time zone, and
 * formats the results. Every format string goes through the private Format, which expands the
 * ordinal day token before calling ToString with the current culture. Every zone id goes through
 * GetTimeZoneInfoByTimeZone, which falls back to UTC, so an unknown zone never throws. The rest
 * are small calendar and duration helpers for display.
 */
using System.Globalization;

namespace Torrinix.AdminPortal.Utils.Extensions;

/// <summary>
/// Date and time helpers. Time zones are IANA ids ("America/Toronto"). A format may hold the custom
/// token "dnn": the day of the month with its ordinal suffix (1st, 2nd, 3rd, 4th…). A format that ends
/// in " TZ" gets the UTC offset of the time zone in its place.
/// </summary>
public static class DateTimeExtensions
{
    public static DateTime GetDeviceLocalTime(this long unixSeconds, string timeZone) =>
        DateTimeOffset.FromUnixTimeSeconds(unixSeconds).UtcDateTime.GetDeviceLocalTime(timeZone);

    /// <summary>
    /// SpecifyKind only relabels the value as UTC without shifting it, so a local or unspecified
    /// value is read as if it were already UTC.
    /// </summary>
    public static DateTime GetDeviceLocalTime(this DateTime utc, string timeZone) =>
        TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), timeZone.GetTimeZoneInfoByTimeZone());

    /// <summary>
    /// A null time stands for now.
    /// </summary>
    public static DateTime GetDeviceLocalTime(this DateTime? utc, string timeZone) =>
        (utc ?? DateTime.UtcNow).GetDeviceLocalTime(timeZone);

    public static string GetDeviceLocalTimeString(this long? unixSeconds, string format, string timeZone)
    {
        if (unixSeconds is null)
        {
            return string.Empty;
        }

        var local = unixSeconds.Value.GetDeviceLocalTime(timeZone);
        // With "d MMM yyyy h:mm tt TZ" the last three characters are cut, the rest is formatted,
        // and " UTC-05:00" is appended.
        if (format.EndsWith(" TZ", StringComparison.Ordinal))
        {
            return $"{local.Format(format[..^3])} {timeZone.GetUtcOffset()}";
        }

        return local.Format(format);
    }

    public static string GetDeviceLocalTimeString(this long unixSeconds, string format, string timeZone) =>
        ((long?)unixSeconds).GetDeviceLocalTimeString(format, timeZone);

    public static string GetLocalDateTimeFormatted(long unixSeconds, string format) =>
        unixSeconds.GetLocalDateTime().Format(format);

    /// <summary>Unix seconds given as text (activity log ids); empty when it is not a number.</summary>
    public static string GetLocalDateTimeFormatted(string unixSeconds, string format) =>
        long.TryParse(unixSeconds, out var seconds) ? GetLocalDateTimeFormatted(seconds, format) : string.Empty;

    /// <summary>
    /// The time is not converted. TrimEnd drops trailing spaces from the formatted text, so exactly
    /// one space sits before the offset.
    /// </summary>
    public static string GetLocalDateTimeFormatted(this DateTime dateTime, string format, string timeZone, bool withUtcOffset) =>
        withUtcOffset ? $"{dateTime.Format(format).TrimEnd()} {timeZone.GetUtcOffset()}" : dateTime.Format(format);

    public static string GetLocalDateTimeFormatted(this DateTime? dateTime, string format, string timeZone, bool withUtcOffset) =>
        dateTime is null ? string.Empty : dateTime.Value.GetLocalDateTimeFormatted(format, timeZone, withUtcOffset);

    /// <summary>
    /// LocalDateTime uses the time zone of the machine running the code, not a device zone.
    /// </summary>
    public static DateTime GetLocalDateTime(this long unixSeconds) =>
        DateTimeOffset.FromUnixTimeSeconds(unixSeconds).LocalDateTime;

    public static string? DeviceLocalDateTime(this DateTimeOffset dateTime, string format, string timeZone) =>
        dateTime.UtcDateTime.GetDeviceLocalTime(timeZone).Format(format);

    public static string? DeviceLocalDateTime(this DateTimeOffset? dateTime, string format, string timeZone) =>
        dateTime?.DeviceLocalDateTime(format, timeZone);

    public static string? DeviceLocalDateTime(this DateTime utc, string timeZone) =>
        utc.GetDeviceLocalTime(timeZone).Format("d MMM yyyy h:mm tt");

    public static string? GetDateTimeFormatted(this DateTime dateTime, string format) => dateTime.Format(format);

    public static string? GetDateTimeFormatted(this DateTime? dateTime, string format) => dateTime?.Format(format);

    /// <summary>
    /// DateTime takes the clock time and drops the offset.
    /// </summary>
    public static string? GetDateTimeFormatted(this DateTimeOffset dateTime, string format) => dateTime.DateTime.Format(format);

    public static string? GetDateTimeFormatted(this DateTimeOffset? dateTime, string format) => dateTime?.DateTime.Format(format);

    /// <summary>"UTC-05:00" for "America/Toronto" in winter.</summary>
    public static string GetUtcOffset(this string timeZone)
    {
        var offset = timeZone.GetTimeZoneInfoByTimeZone().GetUtcOffset(DateTime.UtcNow);
        // TimeSpan's hh and mm print no sign, so the sign is added by hand. The offset is taken at
        // the current UTC time.
        return $"UTC{(offset < TimeSpan.Zero ? "-" : "+")}{offset:hh\\:mm}";
    }

    /// <summary>The zone of the id, or UTC when the id is empty or unknown.</summary>
    public static TimeZoneInfo GetTimeZoneInfoByTimeZone(this string timeZone)
    {
        // TryFindSystemTimeZoneById returns false rather than throwing for an unknown id.
        if (!string.IsNullOrEmpty(timeZone) && TimeZoneInfo.TryFindSystemTimeZoneById(timeZone, out var info))
        {
            return info;
        }

        return TimeZoneInfo.Utc;
    }

    /// <summary>
    /// ToUtcDate returns a UTC value, so the DateTimeOffset has an offset of zero.
    /// </summary>
    public static long ToUtcDateUnix(this DateTime local, string timeZone) =>
        new DateTimeOffset(local.ToUtcDate(timeZone)).ToUnixTimeSeconds();

    /// <summary>
    /// Unspecified kind makes the conversion read the value as clock time in the given zone. A
    /// clock time skipped by a daylight-saving change makes ConvertTimeToUtc throw.
    /// </summary>
    public static DateTime ToUtcDate(this DateTime local, string timeZone) =>
        TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), timeZone.GetTimeZoneInfoByTimeZone());

    /// <summary>
    /// The last tick of the day, 23:59:59.9999999.
    /// </summary>
    public static DateTime EndOfDay(this DateTime dateTime) => dateTime.Date.AddDays(1).AddTicks(-1);

    public static DateTime? EndOfDay(this DateTime? dateTime) => dateTime?.EndOfDay();

    /// <summary>
    /// Keeps the offset, so the end is that of the day on that clock.
    /// </summary>
    public static DateTimeOffset EndOfDay(this DateTimeOffset dateTime) =>
        new DateTimeOffset(dateTime.Date.AddDays(1).AddTicks(-1), dateTime.Offset);

    /// <summary>
    /// Sunday is 0, so (0 + 6) % 7 steps six days back; Monday steps none and Wednesday two.
    /// </summary>
    public static DateTime MondayOfWeek(this DateTime dateTime) =>
        dateTime.Date.AddDays(-(((int)dateTime.DayOfWeek + 6) % 7));

    public static long ToUnixTimeMilliseconds(this DateTime dateTime) =>
        new DateTimeOffset(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc)).ToUnixTimeMilliseconds();

    /// <summary>The start of the interval of <paramref name="minutes"/> the time falls in (12:07 with 5 gives 12:05).</summary>
    public static DateTimeOffset RoundPreviousInterval(this DateTimeOffset dateTime, int minutes) =>
        new(dateTime.Ticks - dateTime.Ticks % TimeSpan.FromMinutes(minutes).Ticks, dateTime.Offset);

    /// <summary>
    /// A null time becomes DateTime.MaxValue, which sorts after every real time.
    /// </summary>
    public static DateTime ToDateTime(this DateTimeOffset? dateTime) => dateTime?.UtcDateTime ?? DateTime.MaxValue;

    /// <summary>"2h 05m", "3m 20s".</summary>
    public static string GetDurationString(this TimeSpan duration)
    {
        if (duration.TotalDays >= 1)
        {
            // 30 hours gives "1d 6h 00m".
            return $"{(int)duration.TotalDays}d {duration.Hours}h {duration.Minutes:00}m";
        }

        if (duration.TotalHours >= 1)
        {
            return $"{(int)duration.TotalHours}h {duration.Minutes:00}m";
        }

        // Under an hour only minutes and seconds show.
        return $"{duration.Minutes}m {duration.Seconds:00}s";
    }

    public static string GetDurationString(this TimeSpan? duration) => duration?.GetDurationString() ?? string.Empty;

    /// <summary>The CSS width ("12.5%") of a bar lasting <paramref name="duration"/> in a chart of <paramref name="window"/>.</summary>
    public static string LivePercentage(this TimeSpan duration, TimeSpan window, double ratio) =>
        (duration.TotalMilliseconds / window.TotalMilliseconds * 100 * ratio).ToString("0.##", CultureInfo.InvariantCulture) + "%";

    private static string Format(this DateTime dateTime, string format)
    {
        if (format.Contains("dnn", StringComparison.Ordinal))
        {
            // On the 22nd the token becomes '22nd' in quotes, so ToString prints it literally.
            format = format.Replace("dnn", $"'{dateTime.Day}{OrdinalSuffix(dateTime.Day)}'");
        }

        return dateTime.ToString(format, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// 11, 12 and 13 take th. Otherwise the last digit decides: 21 gives st, 22 nd and 23 rd.
    /// </summary>
    private static string OrdinalSuffix(int day) => (day % 100) switch
    {
        11 or 12 or 13 => "th",
        _ => (day % 10) switch
        {
            1 => "st",
            2 => "nd",
            3 => "rd",
            _ => "th",
        },
    };
}
