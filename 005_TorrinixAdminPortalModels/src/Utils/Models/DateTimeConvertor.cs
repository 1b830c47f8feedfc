using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>Unix seconds, or a date-time offset, to a UTC DateTime; null stays null.</summary>
public class DateTimeConvertor : IValueConverter<long?, DateTime?>, IValueConverter<DateTimeOffset?, DateTime?>
{
    public DateTime? Convert(long? sourceMember, ResolutionContext context) =>
        sourceMember is null ? null : DateTimeOffset.FromUnixTimeSeconds(sourceMember.Value).UtcDateTime;

    public DateTime? Convert(DateTimeOffset? sourceMember, ResolutionContext context) => sourceMember?.UtcDateTime;
}
