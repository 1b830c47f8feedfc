/*
 * Exposes typed XmlElement readers for the DataPointQuality enum by binding the generic XML enum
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

public static class DataPointQualityXmlSerializer
{
    /// <summary>
    /// Reads the value from the element's own content, so this overload needs no property name,
    /// prefix or namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality GetDataPointQualityFromElement(this XmlElement element)
    {
        return element.GetEnumFromElement<DataPointQuality>();
    }
    
    /// <summary>
    /// Example: ("quality", null, mgr) forwards propertyName "quality", defaultPrefix "ns" and mgr.
    /// A null nsmgr is not replaced here; it reaches GetEnumFromElement as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality GetDataPointQualityFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumFromElement<DataPointQuality>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    /// <summary>
    /// Returns DataPointQuality?, so the helper can yield null instead of a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality? TryGetDataPointQualityFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumFromElement<DataPointQuality>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPointQuality> GetDataPointQualityArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromElement<DataPointQuality>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPointQuality> TryGetDataPointQualityArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromElement<DataPointQuality>(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }

    /// <summary>
    /// The attribute forms pass the prefix into the helper's namespaceName parameter rather than a
    /// defaultPrefix parameter. They still substitute "ns" when defaultPrefix is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality GetDataPointQualityFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumFromAttribute<DataPointQuality>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPointQuality? TryGetDataPointQualityFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumFromAttribute<DataPointQuality>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPointQuality> GetDataPointQualityArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromAttribute<DataPointQuality>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPointQuality> TryGetDataPointQualityArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromAttribute<DataPointQuality>(propertyName: propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
    }
}
