/*
 * Builds ConnectedResponseMessage values from XML, from the element itself or from a named child
 * or list of children, in required and optional forms. Every method first replaces a null prefix
 * with "ns" and a null namespace manager with one from DefaultNamespaceManager. It then calls the
 * XML constructor or passes GetConnectedResponseMessageFromElement to a shared helper as the
 * reader for each found element.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Graph.Responses;

public static class ConnectedResponseMessageXmlSerializer
{
    /// <summary>
    /// Example: with both optional arguments omitted, the constructor gets prefix "ns" and a
    /// manager built from xmlElement. Passing a manager but no prefix gives "ns" with that manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectedResponseMessage GetConnectedResponseMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return new ConnectedResponseMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Resolves both fallbacks before calling GetObjectFromElement, so the reader it passes always
    /// starts from a non-null prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectedResponseMessage GetConnectedResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetConnectedResponseMessageFromElement);
    }

    /// <summary>
    /// Nullable form of the lookup above; what counts as missing is decided by
    /// TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectedResponseMessage? TryGetConnectedResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetConnectedResponseMessageFromElement);
    }

    /// <summary>
    /// Reads every item under propertyName into one list, with a single prefix and manager resolved
    /// here for all items.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectedResponseMessage> GetConnectedResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetConnectedResponseMessageFromElement);
    }

    /// <summary>
    /// Nullable list form; its fallbacks match those of the other four methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectedResponseMessage>? TryGetConnectedResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetConnectedResponseMessageFromElement);
    }
}
