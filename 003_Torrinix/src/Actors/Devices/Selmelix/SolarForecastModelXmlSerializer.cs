/*
 * Adds XmlElement extension methods that build SolarForecastModel objects from an element, a named
 * child, or a list of named children. Each overload fills in missing arguments the same way. A
 * null prefix becomes "ns", and a null namespace manager is built from xmlElement with the "ns"
 * prefix and the urn:ieee:std:2030.5:ns namespace, the same namespace the model writes. The
 * filled-in values then go to the model's internal XML constructor, or to generic object helpers
 * with the first overload as the per-item reader.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class SolarForecastModelXmlSerializer
{
    /// <summary>
    /// The generated manager is built with "ns" even when a different defaultPrefix is supplied, so
    /// a custom prefix needs a manager that declares it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastModel GetSolarForecastModelFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastModel GetSolarForecastModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarForecastModelFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SolarForecastModel? TryGetSolarForecastModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarForecastModelFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastModel> GetSolarForecastModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarForecastModelFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SolarForecastModel> TryGetSolarForecastModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSolarForecastModelFromElement);
}
