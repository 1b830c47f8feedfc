using AutoMapper;
using Torrinix.Actors.HesApplications;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A price's amount rounded to two decimals; no price is 0 (free).</summary>
public class FormattedNumberConvertor : IValueConverter<IPrice?, double>
{
    public double Convert(IPrice? sourceMember, ResolutionContext context) =>
        Math.Round((double)(sourceMember?.Amount ?? 0m), 2);
}
