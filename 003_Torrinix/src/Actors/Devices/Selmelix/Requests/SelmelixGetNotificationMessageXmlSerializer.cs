/*
 * Rebuilds SelmelixGetNotificationMessage values from XML as extension methods on XmlElement. The
 * first overload calls the internal XML constructor directly. The property and array overloads
 * resolve the prefix and namespace manager defaults once, then pass them to shared Get/TryGet
 * helpers along with that first overload as the per-element builder. Plain Get forms return
 * non-null types and TryGet forms return nullable ones.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// XML readers for SelmelixGetNotificationMessage; a null prefix or manager falls back to
/// "ns" and the element's default namespace manager.
/// </summary>
public static class SelmelixGetNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetNotificationMessage GetSelmelixGetNotificationMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The method group names two overloads; the helper's delegate type selects the one taking an
    /// element, prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetNotificationMessage GetSelmelixGetNotificationMessageFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetNotificationMessageFromElement);

    /// <summary>
    /// Defaults are filled in here as well, so a caller passing nulls gets the same prefix and
    /// manager as with the plain Get form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetNotificationMessage? TryGetSelmelixGetNotificationMessageFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetNotificationMessageFromElement);

    /// <summary>
    /// propertyName is required in both array forms; unlike the JSON readers, there is no overload
    /// reading the element itself as an array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetNotificationMessage> GetSelmelixGetNotificationMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetNotificationMessageFromElement);

    /// <summary>
    /// Takes the same inputs as the array reader above, with a nullable list as the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetNotificationMessage>? TryGetSelmelixGetNotificationMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetSelmelixGetNotificationMessageFromElement);
}
