using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A reading that may be missing, as decimal; null stays null.</summary>
public class NullableDecimalConvertor : IValueConverter<double?, decimal?>, IValueConverter<decimal?, decimal?>
{
    public decimal? Convert(double? sourceMember, ResolutionContext context) =>
        sourceMember is null ? null : (decimal)sourceMember.Value;

    public decimal? Convert(decimal? sourceMember, ResolutionContext context) => sourceMember;
}
