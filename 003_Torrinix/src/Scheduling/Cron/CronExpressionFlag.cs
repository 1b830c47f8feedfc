namespace Torrinix.Scheduling.Cron;

/// <summary>
/// The different flags that can be set as part of the metadata on a <see cref="T:Torrinix.Scheduling.Cron.CronExpression" />.
/// </summary>
[Flags]
internal enum CronExpressionFlag : byte
{
    /// <summary>
    /// Determines that the expression support last day of the month.
    /// </summary>
    DayOfMonthLast = 1,

    /// <summary>
    /// Determines that the expression support the last occurrence of a day of the week in a month.
    /// </summary>
    DayOfWeekLast = 2,

    /// <summary>
    /// Determines that the expression supports intervals.
    /// </summary>
    Interval = 4,

    /// <summary>
    /// Determines that the expression support the nearest weekday feature.
    /// </summary>
    NearestWeekday = 8,

    /// <summary>
    /// Determines that the expression support <c>#</c> for scheduling nth occurrence of a day in a month.
    /// </summary>
    NthDayOfWeek = 16,
}
