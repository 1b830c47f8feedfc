/*
 * Extension methods on XmlElement that read WeatherForecastPoint values, singly or as read-only
 * lists, through the record's internal XML constructor. Every method fills in the same defaults
 * first: prefix "ns" when defaultPrefix is null, and a manager from DefaultNamespaceManager
 * mapping "ns" to the namespace in the record's XmlType attribute when nsmgr is null. The first
 * overload then calls the constructor directly; the others pass GetWeatherForecastPointFromElement
 * as a method group to GetObjectFromElement, TryGetObjectFromElement, GetObjectArrayFromElement or
 * TryGetObjectArrayFromElement.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather;

public static class WeatherForecastPointXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherForecastPoint GetWeatherForecastPointFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // With both arguments null, the constructor receives prefix "ns" and the manager built for
        // "ns", so its child element lookups use that prefix.
        return new WeatherForecastPoint(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherForecastPoint GetWeatherForecastPointFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // DefaultNamespaceManager runs again on each call that passes no nsmgr; a caller reading
        // many points can build one manager and pass it to every call.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                "urn:ieee:std:2030.5:ns"),
            GetWeatherForecastPointFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherForecastPoint TryGetWeatherForecastPointFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Same defaults as the Get variant; only the helper called differs.
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                "urn:ieee:std:2030.5:ns"),
            GetWeatherForecastPointFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherForecastPoint> GetWeatherForecastPointArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager are passed on to the array helper along with the element
        // reader, which then builds each list item.
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                "urn:ieee:std:2030.5:ns"),
            GetWeatherForecastPointFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherForecastPoint> TryGetWeatherForecastPointArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Same defaults and reader as GetWeatherForecastPointArrayFromElement, with the Try helper
        // in its place.
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                "urn:ieee:std:2030.5:ns"),
            GetWeatherForecastPointFromElement);
    }
}
