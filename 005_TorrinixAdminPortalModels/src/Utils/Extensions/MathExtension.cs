using System.Globalization;

namespace Torrinix.AdminPortal.Utils.Extensions;

/// <summary>
/// Unit conversions for display.
/// </summary>
public static class MathExtension
{
    /// <summary>Watts as kilowatts with two decimals ("1.50"), or null without a value.</summary>
    public static string? WattsToKiloWattsStr(this double? watts) =>
        watts is null ? null : watts.WattsToKiloWatts().ToString("0.00", CultureInfo.CurrentCulture);

    public static string? WattsToKiloWattsStr(this double watts) => ((double?)watts).WattsToKiloWattsStr();

    /// <summary>Watts as kilowatts rounded to two decimals (0 without a value).</summary>
    public static decimal WattsToKiloWatts(this double? watts) =>
        Math.Round((decimal)(watts ?? 0) / 1000, 2);
}
