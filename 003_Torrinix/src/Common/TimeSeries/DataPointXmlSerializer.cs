/*
 * Builds DataPoint objects from XmlElement nodes. The parameterless overload constructs a
 * DataPoint directly from the element. The property-named overloads locate one or more child
 * elements through the generic object helpers and pass GetDataPointFromElement in as the converter
 * for each one. Every overload fills in missing arguments the same way: a null prefix becomes
 * "ns". A null namespace manager is replaced by one from DefaultNamespaceManager that binds "ns"
 * to urn:ieee:std:2030.5:ns, so callers can omit both arguments for documents in that namespace.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.TimeSeries;

public static class DataPointXmlSerializer
{
    /// <summary>
    /// The DataPoint constructor does the actual reading of this element, using the resolved prefix
    /// and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPoint GetDataPointFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return new DataPoint(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }
    
    /// <summary>
    /// GetDataPointFromElement is passed as the converter, so the element the helper locates under
    /// propertyName is turned into a DataPoint the same way as in the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPoint GetDataPointFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetDataPointFromElement);
    }
    
    /// <summary>
    /// Same defaulting as the Get form. The TryGetObjectFromElement helper decides what is returned
    /// when the property is absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DataPoint TryGetDataPointFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetDataPointFromElement);
    }
    
    /// <summary>
    /// Each matching child element is converted by GetDataPointFromElement, and the results come
    /// back as a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPoint> GetDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetDataPointFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DataPoint> TryGetDataPointArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), GetDataPointFromElement);
    }
}
