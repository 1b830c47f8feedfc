using Torrinix.Common.Helpers;

namespace Torrinix.Common.Extensions;

/// <summary>
/// This helper class provides methods to round off a DateTime
/// </summary>
public static class DateTimeExtensions
{
    /// <summary>
    /// Generates a random timespan based on the timespan and randomness value
    /// </summary>
    /// <param name="ts">The timespan.</param>
    /// <param name="randomnessValue">The Randomness value, in minutes, the timespan will be adjusted up or down randomly.</param>
    /// <returns>A random timespan</returns>
    public static TimeSpan GetRelativeRandomValue(this TimeSpan ts, int randomnessValue)
    {
        // The offset can be negative, so the result is floored at zero below.
        double randomMinutes = RandomNumberHelper.GetRandomDouble(
            -Math.Abs(randomnessValue),
            randomnessValue);

        TimeSpan randomizedTimeSpan = ts.Add(TimeSpan.FromMinutes(randomMinutes));
        return randomizedTimeSpan < TimeSpan.Zero ? TimeSpan.Zero : randomizedTimeSpan;
    }

    /// <summary>
    /// Rounds down a DateTime to a specified interval.
    /// </summary>
    /// <param name="dt">The date time.</param>
    /// <param name="ts">The time span.</param>
    /// <returns>
    /// The DateTimeOffset value with ticks rounded to the resolution of the roundingInterval parameter.
    /// </returns>
    public static DateTimeOffset RoundDownToNearestInterval(this DateTimeOffset dt, TimeSpan ts)
    {
        // Ticks are counted from year one, not from midnight, so intervals that do not divide a
        // day evenly align to that epoch. The offset is kept but not taken into account.
        var ticks = dt.Ticks % ts.Ticks;
        return new DateTimeOffset(dt.Ticks - ticks, dt.Offset);
    }
    
    /// <summary>
    /// Rounds a DateTime up or down to a specified interval.
    /// </summary>
    /// <param name="dt">The date time.</param>
    /// <param name="ts">The time span.</param>
    /// <returns>
    /// The DateTimeOffset value with ticks rounded to the resolution of the roundingInterval parameter.
    /// </returns>
    public static DateTimeOffset RoundToNearestInterval(this DateTimeOffset dt, TimeSpan ts)
    {
        var ticks = dt.Ticks % ts.Ticks;
        var halfIntervalTicks = ts.Ticks / 2;
        // An exact half interval rounds down; only remainders above half round up.
        var remainingTicks = ticks > halfIntervalTicks ? ts.Ticks : 0;

        return new DateTimeOffset(dt.Ticks + remainingTicks - ticks, dt.Offset);
    }
    
    /// <summary>
    /// Rounds up a DateTime to a specified interval.
    /// </summary>
    /// <param name="dt">The date time to round up.</param>
    /// <param name="ts">The interval to round to.</param>
    /// <returns>
    /// The DateTimeOffset value with ticks rounded up to the nearest interval resolution.
    /// </returns>
    /// <remarks>
    /// This method rounds the given DateTimeOffset up to the nearest specified interval.
    /// It ensures that the resulting DateTime is greater than or equal to the original.
    /// </remarks>
    public static DateTimeOffset RoundUpToNearestInterval(this DateTimeOffset dt, TimeSpan ts)
    {
        // A zero interval would divide by zero below, so it is rejected first.
        Guard.Throw.ArgumentNullException(ts.Ticks == 0, "TimeSpan ticks should not be zero");
        // Standard ceiling division. Example: with a 5 minute interval 10:02 becomes 10:05, and
        // 10:05 stays 10:05.
        var halfIntervalTicks = ((dt.Ticks + ts.Ticks) - 1) / ts.Ticks * ts.Ticks;
        return new DateTimeOffset(halfIntervalTicks, dt.Offset);
    }


    /// <summary>
    /// Returns a zoned datetime of the given datetimeoffset
    /// </summary>
    /// <param name="dateTimeOffset"></param>
    /// <param name="timeZone"></param>
    /// <returns></returns>
    public static DateTimeOffset ToZonedDateTime(this DateTimeOffset dateTimeOffset, string timeZone)
    {
        // Throws TimeZoneNotFoundException for an unknown id.
        var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timeZone);
        return TimeZoneInfo.ConvertTime(dateTimeOffset, timeZoneInfo);
    }

    public static void ValidateOrderAndPeriod(
        this DateTimeOffset start,
        DateTimeOffset end,
        int maxPeriodInMonths = 6)
    {
        Guard.Throw.ArgumentNullException(end < start, "Start date should be before end date");
        // A month is taken as 31 days, so the default limit is 186 days; equal start and end pass.
        Guard.Throw.ArgumentNullException((end - start).TotalDays > (31 * maxPeriodInMonths),
            $"Maximum period should be {maxPeriodInMonths} month(s).");
    }
}
