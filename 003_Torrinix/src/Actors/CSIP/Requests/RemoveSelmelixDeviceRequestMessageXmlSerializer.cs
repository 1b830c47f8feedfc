/*
 * Turns XML elements into RemoveSelmelixDeviceRequestMessage values, taken from the element
 * itself, from a named child, or from a list of children. Each overload fills a missing prefix
 * with "ns" and a missing namespace manager with the element's DefaultNamespaceManager. The first
 * overload calls the internal XML constructor, which reads the nested "request" payload before the
 * shared fields, and the others pass it to generic helpers as the reader for each element they
 * find.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Provides methods to serialize and deserialize <see cref="RemoveSelmelixDeviceRequestMessage"/> objects.
/// </summary>
public static class RemoveSelmelixDeviceRequestMessageXmlSerializer
{
    /// <summary>
    /// Base case: the constructor gets the element and the resolved defaults, and the other
    /// overloads use this method as their reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds the child named propertyName and parses it with the overload above, using the same
    /// default prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement<RemoveSelmelixDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestMessageFromElement);

    /// <summary>
    /// Same lookup with a nullable return, so a missing child can come back as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequestMessage? TryGetRemoveSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement<RemoveSelmelixDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestMessageFromElement);

    /// <summary>
    /// Collects every matching child into a read-only list, parsing each with the single-element
    /// reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequestMessage> GetRemoveSelmelixDeviceRequestMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement<RemoveSelmelixDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestMessageFromElement);

    /// <summary>
    /// Nullable list form; a caller may need to handle both null and an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequestMessage>? TryGetRemoveSelmelixDeviceRequestMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement<RemoveSelmelixDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestMessageFromElement);

}
