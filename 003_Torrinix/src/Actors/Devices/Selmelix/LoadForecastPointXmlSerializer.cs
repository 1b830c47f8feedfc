/*
 * Extension methods that build LoadForecastPoint values from XML elements, mirroring the JSON
 * reader set. Each method replaces a null prefix with "ns" and a null namespace manager with one
 * from DefaultNamespaceManager built for "ns" and urn:ieee:std:2030.5:ns. It then calls the
 * LoadForecastPoint constructor directly or hands GetLoadForecastPointFromElement to a generic
 * element reader as the factory for each item.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class LoadForecastPointXmlSerializer
{
    /// <summary>
    /// Example: calling xmlElement.GetLoadForecastPointFromElement() with no arguments passes "ns"
    /// and a new manager built for "ns" to the constructor. The ?? operands run only when an
    /// argument is null, so a supplied manager is passed on and no new one is made. A custom prefix
    /// passed without a manager still gets the manager built for "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastPoint GetLoadForecastPointFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the named child element and parses it with the element-level overload above, handing
    /// on the same resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastPoint GetLoadForecastPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastPointFromElement);

    /// <summary>
    /// What happens when the named child is absent is decided by TryGetObjectFromElement, which
    /// returns null in the cases it chooses.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LoadForecastPoint? TryGetLoadForecastPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastPointFromElement);

    /// <summary>
    /// List form, where each matching item is built by GetLoadForecastPointFromElement with the
    /// resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastPoint> GetLoadForecastPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastPointFromElement);

    /// <summary>
    /// Optional list form, with the null case left to TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LoadForecastPoint>? TryGetLoadForecastPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastPointFromElement);
}
