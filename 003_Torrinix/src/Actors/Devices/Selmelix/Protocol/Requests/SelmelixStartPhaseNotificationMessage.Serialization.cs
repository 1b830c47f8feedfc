/*
 * Provides extension readers that build SelmelixStartPhaseNotificationMessage instances from JSON
 * and XML payloads, either one at a time or as lists. The overloads that take a property name or
 * read an array pass the work to a generic helper from the shared JSON or XML helper code. Each
 * hands over its parameterless sibling as the per-item converter, so every path ends in the
 * message's own JsonElement or XmlElement constructor. The XML readers fill in the prefix and
 * namespace manager before any helper runs. Both classes hold no state, so the readers can be
 * called in any order.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Extension methods that read SelmelixStartPhaseNotificationMessage values out of a JsonElement;
/// every overload ends in the same JsonElement constructor, so parsing rules live in one place.
/// </summary>
public static class SelmelixStartPhaseNotificationMessageJsonSerializer
{
    /// <summary>
    /// Base reader: the element passed in must already be the message object itself, not a parent
    /// that holds it under a property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseNotificationMessage GetSelmelixStartPhaseNotificationMessage(this JsonElement element) =>
        new SelmelixStartPhaseNotificationMessage(element);

    /// <summary>
    /// Finds propertyName on element through GetObject, which gets the base reader above as its
    /// converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseNotificationMessage GetSelmelixStartPhaseNotificationMessage(this JsonElement element, string propertyName) =>
        element.GetObject<SelmelixStartPhaseNotificationMessage>(propertyName, GetSelmelixStartPhaseNotificationMessage);

    /// <summary>
    /// Same lookup as the previous overload but through TryGetObject; how an absent property is
    /// reported is decided by that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseNotificationMessage TryGetSelmelixStartPhaseNotificationMessage(this JsonElement element, string propertyName) =>
        element.TryGetObject<SelmelixStartPhaseNotificationMessage>(propertyName, GetSelmelixStartPhaseNotificationMessage);

    /// <summary>
    /// Treats element itself as the array and converts each item with the base reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseNotificationMessage> GetSelmelixStartPhaseNotificationMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetSelmelixStartPhaseNotificationMessage);

    /// <summary>
    /// Reads the array stored under propertyName rather than element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseNotificationMessage> GetSelmelixStartPhaseNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetSelmelixStartPhaseNotificationMessage);

    /// <summary>
    /// Try form of the named-array reader; handling of a missing property is left to
    /// TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseNotificationMessage> TryGetSelmelixStartPhaseNotificationMessageArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetSelmelixStartPhaseNotificationMessage);
}

/// <summary>
/// Extension methods that read SelmelixStartPhaseNotificationMessage values from XML; a null prefix
/// becomes "ns" and a null namespace manager falls back to the element's default manager.
/// </summary>
public static class SelmelixStartPhaseNotificationMessageXmlSerializer
{
    /// <summary>
    /// Reads xmlElement itself as the message; callers that hold a parent element use the
    /// propertyName overloads below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseNotificationMessage GetSelmelixStartPhaseNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new SelmelixStartPhaseNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The defaults are filled in here, before GetObjectFromElement runs, so the helper is handed
    /// an actual prefix and manager rather than nulls.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseNotificationMessage GetSelmelixStartPhaseNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartPhaseNotificationMessageFromElement);

    /// <summary>
    /// Try form of the named-element reader; the result for a missing child element depends on
    /// TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseNotificationMessage TryGetSelmelixStartPhaseNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartPhaseNotificationMessageFromElement);

    /// <summary>
    /// Reads the list under propertyName, and each item goes through
    /// GetSelmelixStartPhaseNotificationMessageFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseNotificationMessage> GetSelmelixStartPhaseNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartPhaseNotificationMessageFromElement);

    /// <summary>
    /// Try form of the list reader; it differs from the previous method only in the helper it
    /// calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseNotificationMessage> TryGetSelmelixStartPhaseNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartPhaseNotificationMessageFromElement);
}
