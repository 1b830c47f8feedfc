/*
 * XML extension methods that turn an XmlElement, or a named child or array beneath it, into
 * LogStatusNotificationResponseMessage objects. Each overload fills in the prefix "ns" and a
 * namespace manager binding that prefix to the type's namespace when the caller supplies none,
 * then calls the internal constructor or a shared element helper with them.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

public static class LogStatusNotificationResponseMessageXmlSerializer
{
    /// <summary>
    /// Example: called with no optional arguments, this passes "ns" and a new manager from this
    /// element; a caller's own manager is used as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationResponseMessage GetLogStatusNotificationResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => new(xmlElement,
             defaultPrefix ?? "ns",
             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Reads the named child as one message, after resolving the same defaults as above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationResponseMessage GetLogStatusNotificationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationResponseMessage? TryGetLogStatusNotificationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationResponseMessageFromElement);

    /// <summary>
    /// Both array forms resolve defaults once per call before handing this class's element
    /// converter to the shared helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationResponseMessage> GetLogStatusNotificationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationResponseMessage>? TryGetLogStatusNotificationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationResponseMessageFromElement);
}
