using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Provides methods for deserializing XML elements into GeoSpatialData objects using XML serialization extensions.
/// </summary>
public static class GeoSpatialDataXmlSerializer
{
    /// <summary>
    /// Creates a new instance of GeoSpatialData from the specified XML element using the provided namespace prefix and
    /// namespace manager.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the geospatial data to be deserialized.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when interpreting the XML content. If null, a default prefix is applied.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces within the XML document. If null, a default namespace manager is
    /// created.</param>
    /// <returns>A GeoSpatialData instance populated with the data from the specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeoSpatialData GetGeoSpatialDataFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new GeoSpatialData(xmlElement,
        defaultPrefix: defaultPrefix ?? "ns",
        nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
 
    /// <summary>
    /// Deserializes a GeoSpatialData object from a child XML element within the specified parent element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that contains the child element representing geospatial data.</param>
    /// <param name="propertyName">The name of the child element to extract and deserialize as GeoSpatialData.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the child element. If null, a default prefix may be applied.</param>
    /// <param name="nsmgr">The XML namespace manager used to resolve namespaces in the child element. If null, a default namespace manager is used.</param>
    /// <returns>A GeoSpatialData object populated from the specified child XML element, or null if the element is not found or
    /// cannot be deserialized.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeoSpatialData? GetGeoSpatialDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeoSpatialDataFromElement);
    
    /// <summary>
    /// Attempts to retrieve and deserialize a GeoSpatialData object from a child XML element within the specified parent
    /// element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that may contain the child element representing GeoSpatialData.</param>
    /// <param name="propertyName">The name of the child element to locate and deserialize into a GeoSpatialData object.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the child element. If null, a default prefix is applied.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces for the child element. If null, a default namespace manager is
    /// used.</param>
    /// <returns>A GeoSpatialData object populated from the specified child XML element, or null if the element is not found or
    /// cannot be deserialized.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeoSpatialData? TryGetGeoSpatialDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeoSpatialDataFromElement);

    /// <summary>
    /// Retrieves an array of GeoSpatialData objects from a child element of the specified XML element, using the provided
    /// namespace settings.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the child element to extract geospatial data from.</param>
    /// <param name="propertyName">The name of the child element that contains the geospatial data array.</param>
    /// <param name="defaultPrefix">The namespace prefix to use if none is specified in the XML.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces in the XML document. If null, a default namespace manager is applied.</param>
    /// <returns>An array of GeoSpatialData objects parsed from the specified child element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeoSpatialData> GetGeoSpatialDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeoSpatialDataFromElement);

    /// <summary>
    /// Retrieves an array of GeoSpatialData objects from a child element of the specified XML element, using the provided
    /// namespace settings.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that contains the child element with geospatial data.</param>
    /// <param name="propertyName">The name of the child element that holds the geospatial data array.</param>
    /// <param name="defaultPrefix">The namespace prefix to use if none is specified in the XML.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces in the XML document. If null, a default namespace manager is applied.</param>
    /// <returns>An array of GeoSpatialData objects parsed from the specified child element, or null if the element or data is
    /// not present or cannot be parsed.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeoSpatialData>? TryGetGeoSpatialDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeoSpatialDataFromElement);
}
