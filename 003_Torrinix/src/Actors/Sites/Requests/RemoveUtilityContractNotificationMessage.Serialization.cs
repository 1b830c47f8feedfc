/*
 * Static extension helpers that rebuild RemoveUtilityContractNotificationMessage instances from
 * System.Text.Json elements and from XML elements. Each family has one method that calls the
 * message constructor directly. Its named-property, Try and array variants pass that method as the
 * converter to shared Get/Try helpers, so every variant parses an item the same way. The XML
 * family fills in the prefix ns and a namespace manager for the IEEE 2030.5 namespace whenever the
 * caller leaves them null, then hands the resolved pair to the helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Messaging;
using Torrinix.Text.Json;

using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Requests;

public static class RemoveUtilityContractNotificationMessageJsonSerializer
{
    /// <summary>
    /// Reads the whole element as the message; every other JSON method here reuses this as its
    /// converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveUtilityContractNotificationMessage
        GetRemoveUtilityContractNotificationMessage
        (
            this JsonElement element
        )
        => new(element);

    /// <summary>
    /// Reads the named property through GetObject and converts it with the method above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveUtilityContractNotificationMessage
        GetRemoveUtilityContractNotificationMessage
        (
            this JsonElement element,
            string propertyName
        )
        => element.GetObject(propertyName, GetRemoveUtilityContractNotificationMessage);

    /// <summary>
    /// Declared nullable; TryGetObject decides when null comes back instead of a message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveUtilityContractNotificationMessage?
        TryGetRemoveUtilityContractNotificationMessage
        (
            this JsonElement element,
            string propertyName
        )
    => element.TryGetObject(propertyName, GetRemoveUtilityContractNotificationMessage);

    /// <summary>
    /// Treats element itself as an array and converts each item with the single-element method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveUtilityContractNotificationMessage>
        GetRemoveUtilityContractNotificationMessageArray
        (
            this JsonElement element
        )
        => element.GetObjectArray(GetRemoveUtilityContractNotificationMessage);

    /// <summary>
    /// Same as above, but the array is taken from the property named propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveUtilityContractNotificationMessage>
        GetRemoveUtilityContractNotificationMessageArray
        (
            this JsonElement element,
            string propertyName
        )
        => element.GetObjectArray(propertyName, GetRemoveUtilityContractNotificationMessage);

    /// <summary>
    /// Unlike its XML counterpart, this Try array form is declared with a non-nullable list type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveUtilityContractNotificationMessage>
        TryGetRemoveUtilityContractNotificationMessageArray
        (
            this JsonElement element,
            string propertyName
        )
    => element.TryGetObjectArray(propertyName, GetRemoveUtilityContractNotificationMessage);

}

/// <summary>
/// Every XML method defaults defaultPrefix to ns and nsmgr to a manager from
/// DefaultNamespaceManager for ns and the 2030.5 namespace, so the default prefix and the default
/// manager agree.
/// </summary>
public static class RemoveUtilityContractNotificationMessageXmlSerializer
{
    /// <summary>
    /// Only this overload calls the constructor; the others pass it as the converter, so the same
    /// defaults apply again inside it, and non-null values pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveUtilityContractNotificationMessage
        GetRemoveUtilityContractNotificationMessageFromElement
        (
            this XmlElement xmlElement,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            new
            (
                xmlElement,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            );

    /// <summary>
    /// Reads the child named propertyName, resolved with the defaulted prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveUtilityContractNotificationMessage
        GetRemoveUtilityContractNotificationMessageFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.GetObjectFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRemoveUtilityContractNotificationMessageFromElement
            );

    /// <summary>
    /// Declared nullable; TryGetObjectFromElement decides when null comes back.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveUtilityContractNotificationMessage?
        TryGetRemoveUtilityContractNotificationMessageFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.TryGetObjectFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRemoveUtilityContractNotificationMessageFromElement
            );

    /// <summary>
    /// Reads the items under propertyName, each converted by the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveUtilityContractNotificationMessage>
        GetRemoveUtilityContractNotificationMessageArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.GetObjectArrayFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRemoveUtilityContractNotificationMessageFromElement
            );

    /// <summary>
    /// Returns a nullable list, so callers must handle null as well as an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveUtilityContractNotificationMessage>?
        TryGetRemoveUtilityContractNotificationMessageArrayFromElement
        (
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default
        )
        =>
            xmlElement.TryGetObjectArrayFromElement
            (
                propertyName,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetRemoveUtilityContractNotificationMessageFromElement
            );
}
