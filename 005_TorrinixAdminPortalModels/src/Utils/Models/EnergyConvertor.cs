using System.Globalization;
using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>The energy of a charging session: the sum of its phases, in kWh with two decimals.</summary>
public class EnergyConvertor : IValueConverter<TransactionDefinition, string>
{
    public string Convert(TransactionDefinition sourceMember, ResolutionContext context)
    {
        var wattHours = sourceMember?.Phases?.Sum(p => p.EnergyWh ?? 0) ?? 0;
        return (wattHours / 1000d).ToString("0.00", CultureInfo.CurrentCulture);
    }
}
