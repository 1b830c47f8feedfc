using System.Globalization;
using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>The energy of a charging session: the sum of its phases, in Wh with one decimal, as its phases show theirs.</summary>
public class EnergyConvertor : IValueConverter<TransactionDefinition, string>
{
    public string Convert(TransactionDefinition sourceMember, ResolutionContext context)
    {
        var wattHours = sourceMember?.Phases?.Sum(p => p.EnergyWh ?? 0) ?? 0;
        return wattHours.ToString("0.0", CultureInfo.CurrentCulture);
    }
}
