using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A trial date; a missing one becomes DateTimeOffset.MinValue.</summary>
public class NullableDateTimeOffsetConvertor : IValueConverter<DateTimeOffset?, DateTimeOffset>
{
    public DateTimeOffset Convert(DateTimeOffset? sourceMember, ResolutionContext context) =>
        sourceMember ?? DateTimeOffset.MinValue;
}
