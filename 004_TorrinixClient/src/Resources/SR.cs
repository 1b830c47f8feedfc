using System.Globalization;

namespace Torrinix.Client.Resources;

/// <summary>
/// Formats the resource texts of this assembly.
/// </summary>
internal static class SR
{
    internal static string Format(string format, params object?[] args) =>
        string.Format(CultureInfo.CurrentCulture, format, args);
}
