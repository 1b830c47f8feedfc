using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A release date; a missing one becomes DateTimeOffset.MinValue (shown as empty).</summary>
public class TorrinixHesDateTimeConvertor : IValueConverter<DateTimeOffset?, DateTimeOffset>
{
    public DateTimeOffset Convert(DateTimeOffset? sourceMember, ResolutionContext context) =>
        sourceMember ?? DateTimeOffset.MinValue;
}
