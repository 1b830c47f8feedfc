/*
 * Exposes typed XmlElement readers for the TimeSeriesInterval enum by binding the generic XML enum
 * helpers to that type. They cover a value held in the element itself, in a named child element
 * and in a named attribute, each in Get, Try, single and array forms. Every named overload
 * replaces a null defaultPrefix with "ns" before forwarding. The namespace manager is always
 * passed through as given, so the caller must supply one whenever the helper needs it to resolve
 * the prefix.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.TimeSeries;

public static class TimeSeriesIntervalXmlSerializer
{
    /// <summary>
    /// Reads the value from the element's own content, so this overload needs no property name,
    /// prefix or namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval GetTimeSeriesIntervalFromElement(this XmlElement element)
    {
        return element.GetEnumFromElement<TimeSeriesInterval>();
    }
    
    /// <summary>
    /// Example: ("interval", null, mgr) forwards propertyName "interval", defaultPrefix "ns" and
    /// mgr. A null nsmgr is not replaced here; it reaches GetEnumFromElement as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval GetTimeSeriesIntervalFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumFromElement<TimeSeriesInterval>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    /// <summary>
    /// Returns TimeSeriesInterval?, so the helper can yield null instead of a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval? TryGetTimeSeriesIntervalFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumFromElement<TimeSeriesInterval>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesInterval> GetTimeSeriesIntervalArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromElement<TimeSeriesInterval>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesInterval> TryGetTimeSeriesIntervalArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromElement<TimeSeriesInterval>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }

    /// <summary>
    /// The attribute forms pass the prefix into the helper's namespaceName parameter rather than a
    /// defaultPrefix parameter. They still substitute "ns" when defaultPrefix is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval GetTimeSeriesIntervalFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumFromAttribute<TimeSeriesInterval>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TimeSeriesInterval? TryGetTimeSeriesIntervalFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumFromAttribute<TimeSeriesInterval>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesInterval> GetTimeSeriesIntervalArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromAttribute<TimeSeriesInterval>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TimeSeriesInterval> TryGetTimeSeriesIntervalArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromAttribute<TimeSeriesInterval>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
}
