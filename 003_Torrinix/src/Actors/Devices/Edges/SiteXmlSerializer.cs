using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Provides extension methods for XML deserialization of <see cref="Site"/> objects.
/// </summary>
public static class SiteXmlSerializer
{
    /// <summary>
    /// Deserializes a <see cref="Site"/> from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>The deserialized <see cref="Site"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site GetSiteFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => new(xmlElement,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Deserializes a <see cref="Site"/> from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>The deserialized <see cref="Site"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site GetSiteFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSiteFromElement);

    /// <summary>
    /// Tries to deserialize a <see cref="Site"/> from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child element to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>The deserialized <see cref="Site"/> object, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site? TryGetSiteFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSiteFromElement);

    /// <summary>
    /// Deserializes an array of <see cref="Site"/> objects from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child elements to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>A read-only array of deserialized <see cref="Site"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site> GetSiteArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetSiteFromElement);

    /// <summary>
    /// Tries to deserialize an array of <see cref="Site"/> objects from a named property within an XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing the property.</param>
    /// <param name="propertyName">The name of the child elements to deserialize.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, a default manager is created.</param>
    /// <returns>A read-only array of deserialized <see cref="Site"/> objects, or null if the property is not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site>? TryGetSiteArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetSiteFromElement);
}
