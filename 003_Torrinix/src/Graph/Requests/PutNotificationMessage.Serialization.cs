/*
 * Gives PutNotificationMessage JSON and XML extension readers. They parse a message from a
 * JsonElement or XmlElement in three ways: from the element itself, from a named property or
 * child, or as a list. The two single-argument readers are the core parsers, and they call
 * PutNotificationMessage's constructors directly. Every named, Try and array overload passes one
 * of these core parsers to a generic Torrinix helper as the per-item converter. On each call, the
 * XML readers resolve a prefix and an urn:ieee:std:2030.5:ns namespace manager before any parsing
 * starts.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Each method here is a thin wrapper over a generic JsonElement helper. The helper receives
/// GetPutNotificationMessage as the converter, so every JSON path builds instances through the same
/// constructor.
/// </summary>
public static class PutNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PutNotificationMessage GetPutNotificationMessage(this JsonElement element) => new PutNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PutNotificationMessage GetPutNotificationMessage(this JsonElement element, string propertyName) => element.GetObject<PutNotificationMessage>(propertyName, GetPutNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PutNotificationMessage? TryGetPutNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetPutNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PutNotificationMessage> GetPutNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetPutNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PutNotificationMessage> GetPutNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetPutNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PutNotificationMessage>? TryGetPutNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetPutNotificationMessage);
}

/// <summary>
/// Each XML helper treats a null defaultPrefix or nsmgr as "use the defaults". When nsmgr is
/// omitted, it is built from "ns" even if the caller passed a different
/// defaultPrefix. A custom prefix therefore only resolves if the caller also supplies a manager
/// that maps it.
/// </summary>
public static class PutNotificationMessageXmlSerializer
{
    /// <summary>
    /// This is the root XML parser, and every other method in this class passes it on as the
    /// converter. A null defaultPrefix resolves to "ns" before the constructor runs, so the
    /// constructor never sees a null prefix or manager from this path.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PutNotificationMessage GetPutNotificationMessageFromElement(this XmlElement xmlElement,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null) => new PutNotificationMessage(xmlElement,
                                                                                                                                                                         defaultPrefix ?? "ns",
                                                                                                                                                                         nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                                                             "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The named child is located through GetObjectFromElement, with the resolved prefix and
    /// manager, and is then parsed by GetPutNotificationMessageFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PutNotificationMessage GetPutNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
                                                                                                                                                              defaultPrefix ?? "ns",
                                                                                                                                                              nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                                                  "urn:ieee:std:2030.5:ns"),
                                                                                                                                                              GetPutNotificationMessageFromElement);

    /// <summary>
    /// Defaults are resolved the same way as in the Get overload, but TryGetObjectFromElement is
    /// used and the result is declared nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PutNotificationMessage? TryGetPutNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                 string? defaultPrefix = null,
                                                                                                 XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName,
                                                                                                                                                 defaultPrefix ?? "ns",
                                                                                                                                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                     "urn:ieee:std:2030.5:ns"),
                                                                                                                                                 GetPutNotificationMessageFromElement);

    /// <summary>
    /// The named child is read as a list, with each item parsed under the same resolved prefix and
    /// manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PutNotificationMessage> GetPutNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                         string? defaultPrefix = null,
                                                                                         XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
                                                                                                                                                                    defaultPrefix ?? "ns",
                                                                                                                                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                                                        "urn:ieee:std:2030.5:ns"),
                                                                                                                                                                    GetPutNotificationMessageFromElement);

    /// <summary>
    /// This is the nullable-result counterpart of the array reader above. It resolves defaults
    /// identically and uses the same item parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PutNotificationMessage>? TryGetPutNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                 string? defaultPrefix = null,
                                                                                                 XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                                                                                                                 defaultPrefix ?? "ns",
                                                                                                                                                 nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                                                                                                                                                     "urn:ieee:std:2030.5:ns"),
                                                                                                                                                 GetPutNotificationMessageFromElement);
}
