/*
 * Extension methods that build BootNotificationResponseMessage objects from an XmlElement,
 * directly or through a named child or array. When no prefix or namespace manager is supplied they
 * fall back to the prefix "ns" bound to the same namespace the type declares, and pass both on to
 * the internal XML constructor or the shared element helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

public static class BootNotificationResponseMessageXmlSerializer
{
    /// <summary>
    /// A default manager is built from this element only when nsmgr is null, so callers parsing
    /// many elements can pass one in and reuse it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BootNotificationResponseMessage GetBootNotificationResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => new(xmlElement,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BootNotificationResponseMessage GetBootNotificationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBootNotificationResponseMessageFromElement);

    /// <summary>
    /// Nullable counterpart of the Get form above, for a child that may yield no message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BootNotificationResponseMessage? TryGetBootNotificationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBootNotificationResponseMessageFromElement);

    /// <summary>
    /// Array form of the property lookup, resolving the prefix and manager defaults before calling
    /// the shared array helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BootNotificationResponseMessage> GetBootNotificationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBootNotificationResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BootNotificationResponseMessage>? TryGetBootNotificationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBootNotificationResponseMessageFromElement);
}
