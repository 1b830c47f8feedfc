namespace Torrinix.Scheduling.Cron;

/// <summary>
/// Represents the character format to use when parsing.
/// </summary>
[Flags]
public enum CronFormat
{
    /// <summary>
    /// Standard cron expression. Expressions are expected to contain 5 space-separated segments.
    /// </summary>
    Standard,
    /// <summary>
    /// Extended cron expression. Expressions are expected to contain 6 space-separated segments.
    /// </summary>
    IncludeSeconds,
}
