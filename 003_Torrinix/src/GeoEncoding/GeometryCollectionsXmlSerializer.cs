using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Provides methods for deserializing XML elements into GeometryCollections objects using XML serialization extensions.
/// </summary>
public static class GeometryCollectionsXmlSerializer
{
    /// <summary>
    /// Creates a new instance of GeometryCollections from the specified XML element using the provided namespace prefix and
    /// namespace manager.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the geometry collections data to be deserialized.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when interpreting the XML content. If null, a default prefix is applied.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces within the XML document. If null, a default namespace manager is
    /// created.</param>
    /// <returns>A GeometryCollections instance populated with the data from the specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryCollections GetGeometryCollectionsFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new GeometryCollections(xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
 
    /// <summary>
    /// Deserializes a GeometryCollections object from a child XML element within the specified parent element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that contains the child element representing geometry collections.</param>
    /// <param name="propertyName">The name of the child element to extract and deserialize as GeometryCollections.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the child element. If null, a default prefix may be applied.</param>
    /// <param name="nsmgr">The XML namespace manager used to resolve namespaces in the child element. If null, a default namespace manager is used.</param>
    /// <returns>A GeometryCollections object populated from the specified child XML element, or null if the element is not found or
    /// cannot be deserialized.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryCollections? GetGeometryCollectionsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeometryCollectionsFromElement);
    
    /// <summary>
    /// Attempts to retrieve and deserialize a GeometryCollections object from a child XML element within the specified parent
    /// element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that may contain the child element representing GeometryCollections.</param>
    /// <param name="propertyName">The name of the child element to locate and deserialize into a GeometryCollections object.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the child element. If null, a default prefix is applied.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces for the child element. If null, a default namespace manager is
    /// used.</param>
    /// <returns>A GeometryCollections object populated from the specified child XML element, or null if the element is not found or
    /// cannot be deserialized.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryCollections? TryGetGeometryCollectionsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeometryCollectionsFromElement);

    /// <summary>
    /// Retrieves an array of GeometryCollections objects from a child element of the specified XML element, using the provided
    /// namespace settings.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the child element to extract geometry collections from.</param>
    /// <param name="propertyName">The name of the child element that contains the geometry collections array.</param>
    /// <param name="defaultPrefix">The namespace prefix to use if none is specified in the XML.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces in the XML document. If null, a default namespace manager is applied.</param>
    /// <returns>An array of GeometryCollections objects parsed from the specified child element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryCollections> GetGeometryCollectionsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeometryCollectionsFromElement);

    /// <summary>
    /// Retrieves an array of GeometryCollections objects from a child element of the specified XML element, using the provided
    /// namespace settings.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that contains the child element with geometry collections.</param>
    /// <param name="propertyName">The name of the child element that holds the geometry collections array.</param>
    /// <param name="defaultPrefix">The namespace prefix to use if none is specified in the XML.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces in the XML document. If null, a default namespace manager is applied.</param>
    /// <returns>An array of GeometryCollections objects parsed from the specified child element, or null if the element or data is
    /// not present or cannot be parsed.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryCollections>? TryGetGeometryCollectionsArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGeometryCollectionsFromElement);
}
