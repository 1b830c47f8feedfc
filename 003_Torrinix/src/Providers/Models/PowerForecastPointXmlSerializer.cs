/*
 * Builds PowerForecastPoint objects from XML, either one element or an array found under a named
 * property.
 */
using System.Runtime.CompilerServices;

namespace Torrinix.Providers.Models;

/// <summary>
/// XML readers for <see cref="PowerForecastPoint"/>; without a prefix or namespace manager the
/// 2030.5 defaults are used.
/// </summary>
public static class PowerForecastPointXmlSerializer
{
    /// <summary>
    /// nsmgr is built only when null, since ?? evaluates its right side only then, and the new
    /// manager is created for "ns" alone.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PowerForecastPoint GetPowerForecastPointFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new PowerForecastPoint(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The lambda forwards the resolved prefix and manager to each item, so every item uses the
    /// same ones as the array lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PowerForecastPoint> GetPowerForecastPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetPowerForecastPointFromElement(p, n));
}
