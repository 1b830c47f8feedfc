using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Provides methods for deserializing XML elements into GeometryType objects using XML serialization extensions.
/// </summary>
public static class GeometryTypeXmlSerializer
{
    /// <summary>
    /// Reads a GeometryType value from the text of the specified XML element.
    /// </summary>
    /// <param name="element">The XML element containing the geometry type to be deserialized.</param>
    /// <returns>A GeometryType value read from the specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType GetGeometryTypeFromElement(this XmlElement element) => element.GetStringEnumFromElement<GeometryType>();
 
    /// <summary>
    /// Deserializes a GeometryType object from a child XML element within the specified parent element.
    /// </summary>
    /// <param name="element">The parent XML element that contains the child element representing the geometry type.</param>
    /// <param name="propertyName">The name of the child element to extract and deserialize as GeometryType.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the child element. If null, a default prefix may be applied.</param>
    /// <param name="nsmgr">The XML namespace manager used to resolve namespaces in the child element.</param>
    /// <returns>A GeometryType value read from the specified child XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType GetGeometryTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<GeometryType>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
    
    /// <summary>
    /// Attempts to retrieve and deserialize a GeometryType object from a child XML element within the specified parent
    /// element.
    /// </summary>
    /// <param name="element">The parent XML element that may contain the child element representing GeometryType.</param>
    /// <param name="propertyName">The name of the child element to locate and deserialize into a GeometryType object.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the child element. If null, a default prefix is applied.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces for the child element.</param>
    /// <returns>A GeometryType object populated from the specified child XML element, or null if the element is not found or
    /// cannot be deserialized.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType? TryGetGeometryTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<GeometryType>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);

    /// <summary>
    /// Retrieves an array of GeometryType objects from a child element of the specified XML element, using the provided
    /// namespace settings.
    /// </summary>
    /// <param name="element">The parent XML element containing the child element to extract geometry types from.</param>
    /// <param name="propertyName">The name of the child element that contains the geometry type array.</param>
    /// <param name="defaultPrefix">The namespace prefix to use if none is specified in the XML.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces in the XML document.</param>
    /// <returns>An array of GeometryType objects parsed from the specified child element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryType> GetGeometryTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<GeometryType>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);

    /// <summary>
    /// Retrieves an array of GeometryType objects from a child element of the specified XML element, using the provided
    /// namespace settings.
    /// </summary>
    /// <param name="element">The parent XML element that contains the child element with geometry types.</param>
    /// <param name="propertyName">The name of the child element that holds the geometry type array.</param>
    /// <param name="defaultPrefix">The namespace prefix to use if none is specified in the XML.</param>
    /// <param name="nsmgr">The namespace manager used to resolve namespaces in the XML document.</param>
    /// <returns>An array of GeometryType objects parsed from the specified child element, or null if the element or data is
    /// not present or cannot be parsed.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryType> TryGetGeometryTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<GeometryType>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);

 
    /// <summary>
    /// Deserializes a GeometryType object from an XML attribute within the specified XML element.
    /// </summary>
    /// <param name="element">The XML element containing the attribute to parse.</param>
    /// <param name="propertyName">The name of the attribute to extract.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the attribute, or null for no prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for namespace resolution.</param>
    /// <returns>
    /// A <see cref="GeometryType"/> parsed from the attribute.
    /// </returns>
    /// <exception cref="XmlException">Thrown if the attribute is not found or cannot be converted.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType GetGeometryTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) 
        => element.GetStringEnumFromAttribute<GeometryType>(propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);

    /// <summary>
    /// Attempts to deserialize a GeometryType object from an XML attribute within the specified XML element.
    /// </summary>
    /// <param name="element">The XML element containing the attribute to parse.</param>
    /// <param name="propertyName">The name of the attribute to extract.</param>
    /// <param name="defaultPrefix">The namespace prefix to use when resolving the attribute, or null for no prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for namespace resolution.</param>
    /// <returns>
    /// A nullable <see cref="GeometryType"/> parsed from the attribute, or null if the attribute is not present.
    /// </returns>
    /// <exception cref="XmlException">Thrown if the attribute is present but cannot be converted.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeometryType? TryGetGeometryTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) 
        => element.TryGetStringEnumFromAttribute<GeometryType>(propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);

    /// <summary>
    /// Parses a whitespace-delimited array of GeometryType tokens from an XML attribute.
    /// </summary>
    /// <param name="element">The XML element containing the attribute.</param>
    /// <param name="propertyName">The name of the attribute containing an array of string enumeration values.</param>
    /// <param name="defaultPrefix">The namespace prefix to apply, or null for none.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for namespace resolution.</param>
    /// <returns>
    /// An array of GeometryType values.
    /// </returns>
    /// <exception cref="XmlException">Thrown if the attribute is missing or contains invalid representations.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryType> GetGeometryTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<GeometryType>(propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);

    /// <summary>
    /// Parses a whitespace-delimited array of GeometryType tokens from an XML attribute if it exists.
    /// </summary>
    /// <param name="element">The XML element containing the attribute.</param>
    /// <param name="propertyName">The name of the attribute containing an array of string enumeration values.</param>
    /// <param name="defaultPrefix">The namespace prefix to apply, or null for none.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used for namespace resolution.</param>
    /// <returns>
    /// An array of GeometryType values, or null if the attribute is null or empty.
    /// </returns>
    /// <exception cref="XmlException">Thrown if the attribute is present but contains invalid representations.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GeometryType> TryGetGeometryTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) 
        => element.TryGetStringEnumArrayFromAttribute<GeometryType>(propertyName, namespaceName: defaultPrefix ?? "ns", nsmgr: nsmgr);
}
