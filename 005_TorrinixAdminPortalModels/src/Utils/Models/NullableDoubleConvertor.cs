using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A reading that may be missing; null stays null.</summary>
public class NullableDoubleConvertor : IValueConverter<double?, double?>
{
    public double? Convert(double? sourceMember, ResolutionContext context) => sourceMember;
}
