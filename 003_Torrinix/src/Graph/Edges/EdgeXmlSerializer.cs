using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Edges;

/// <summary>
/// Handles the XML serialization of <see cref="Edge"/> instances.
/// </summary>
public static class EdgeXmlSerializer
{
    /// <summary>
    /// Converts an XML element to an <see cref="Edge"/> instance.
    /// </summary>
    /// <param name="xmlElement">The XML element to read the edge from.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager to use.</param>
    /// <returns>The deserialized <see cref="Edge"/> instance.</returns>
    public static Edge GetEdgeFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The "t" element splits edges into the inbound and outbound families before any
        // relationship type is read. When no prefix is given, "ns" is used both to read the
        // element and to build the default namespace manager, so a document must bind the
        // namespace it uses to that prefix or pass its own manager. The EdgeIn and EdgeOut readers
        // get the caller's nsmgr as passed, which may still be null, not the default built for
        // this lookup. For an unexpected type the element is read a second time only to put its
        // value into the exception message. The child-element and array overloads below build
        // their default manager with the smart-energy namespace bound to "ns", then pass each
        // child to this method.
        return EdgeTypeXmlSerializer.GetEdgeTypeFromElement(xmlElement, "t", defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, defaultPrefix ?? "ns")) switch
        {
            EdgeType.In => EdgeInXmlSerializer.GetEdgeInFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
            EdgeType.Out => EdgeOutXmlSerializer.GetEdgeOutFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
            _ => throw new JsonException($"Invalid virtual discriminator: '{EdgeTypeXmlSerializer.GetEdgeTypeFromElement(xmlElement, "t", defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, defaultPrefix ?? "ns"))}'.")
        };
    }

    /// <summary>
    /// Retrieves an edge from a child element.
    /// </summary>
    /// <param name="xmlElement">The XML element to read the child from.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager to use.</param>
    /// <returns>The specified edge instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Edge GetEdgeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement<Edge>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetEdgeFromElement);

    /// <summary>
    /// Attempts to retrieve an edge from a child element.
    /// </summary>
    /// <param name="xmlElement">The XML element to read the child from.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager to use.</param>
    /// <returns>The specified edge instance or <b>NULL</b> if the element was not set.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Edge? TryGetEdgeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement<Edge>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetEdgeFromElement);

    /// <summary>
    /// Retrieves an array of edges from a child element.
    /// </summary>
    /// <param name="xmlElement">The XML element to read the child from.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager to use.</param>
    /// <returns>The deserialized array of <see cref="Edge"/> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Edge> GetEdgeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement<Edge>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetEdgeFromElement);

    /// <summary>
    /// Attempts to retrieve an array of edges from a child element.
    /// </summary>
    /// <param name="xmlElement">The XML element to read the child from.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager to use.</param>
    /// <returns>The deserialized array of <see cref="Edge"/> instances or <b><see langword="null"/></b> if the element is missing.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Edge>? TryGetEdgeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement<Edge>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetEdgeFromElement);
}
