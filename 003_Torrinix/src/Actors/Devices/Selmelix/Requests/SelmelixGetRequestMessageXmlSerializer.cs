/*
 * Rebuilds SelmelixGetRequestMessage values from XML through extension methods on XmlElement. The
 * first overload is the only one that constructs a message. The property and array overloads apply
 * the same prefix and manager defaults and hand that overload to shared GetObjectFromElement-style
 * helpers as the builder for each matched element. Get forms return non-null types and TryGet
 * forms return nullable ones.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Holds no state; each method works only from its arguments.
/// </summary>
public static class SelmelixGetRequestMessageXmlSerializer
{
    /// <summary>
    /// A null prefix becomes "ns" and a null manager comes from the
    /// element's own document, so callers may pass neither.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetRequestMessage GetSelmelixGetRequestMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Defaults are resolved before the helper runs, so it receives a non-null prefix and manager
    /// even when the caller passes none.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetRequestMessage GetSelmelixGetRequestMessageFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetRequestMessage? TryGetSelmelixGetRequestMessageFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetRequestMessageFromElement);

    /// <summary>
    /// Every array form needs a property name; there is no overload that reads the element itself
    /// as an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetRequestMessage> GetSelmelixGetRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetRequestMessageFromElement);

    /// <summary>
    /// The method group passed last names two overloads; the helper's delegate type picks the one
    /// taking an element, prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetRequestMessage>? TryGetSelmelixGetRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetRequestMessageFromElement);
}
