/*
 * Supplies the current local and UTC time, converted into the configured time zone when one is
 * set; the zone is looked up by id on every read, and with no zone both properties return the
 * system clock unchanged.
 */
namespace Torrinix.Common.Services;

public class DateTimeProvider : IDateTimeProvider
{
    private readonly string timeZone;

    public DateTimeProvider()
    {
    }

    public DateTimeProvider(string timeZone)
    {
        this.timeZone = timeZone;
    }

    public DateTimeOffset Now
    {
        get
        {
            if (!string.IsNullOrEmpty(timeZone))
            {
                var tz = TimeZoneInfo.FindSystemTimeZoneById(timeZone);
                return TimeZoneInfo.ConvertTime(DateTimeOffset.Now, tz);
            }

            return DateTimeOffset.Now;
        }
    }

    public DateTimeOffset UtcNow
    {
        get
        {
            if (!string.IsNullOrEmpty(timeZone))
            {
                var tz = TimeZoneInfo.FindSystemTimeZoneById(timeZone);
                return TimeZoneInfo.ConvertTime(DateTimeOffset.UtcNow, tz);
            }

            return DateTimeOffset.UtcNow;
        }
    }
}
