using System.Globalization;
using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A reading rounded to the given number of decimals, as a number or as text; null stays null (empty text).</summary>
public class PrecisionConvertor : IValueConverter<double?, double?>, IValueConverter<double?, string>
{
    private readonly int digits;

    public PrecisionConvertor(int digits)
    {
        this.digits = digits;
    }

    public double? Convert(double? sourceMember, ResolutionContext context) =>
        sourceMember is null ? null : Math.Round(sourceMember.Value, digits);

    string IValueConverter<double?, string>.Convert(double? sourceMember, ResolutionContext context) =>
        sourceMember is null ? string.Empty : Math.Round(sourceMember.Value, digits).ToString(CultureInfo.CurrentCulture);
}
