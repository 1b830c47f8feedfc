namespace Torrinix.Scheduling.Cron;

/// <summary>
/// The fields of a cron expression, in their order; <see cref="Second"/> only with <see cref="CronFormat.IncludeSeconds"/>.
/// </summary>
internal enum CronField
{
    Second,
    Minute,
    Hour,
    DayOfMonth,
    Month,
    DayOfWeek,
}
