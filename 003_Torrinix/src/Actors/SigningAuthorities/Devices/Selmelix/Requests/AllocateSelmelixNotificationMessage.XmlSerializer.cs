/*
 * XML extension readers for AllocateSelmelixNotificationMessage, matching the JSON readers
 * overload for overload. A missing prefix becomes "ns", and a missing namespace manager is built
 * from the element for "ns" and urn:ieee:std:2030.5:ns. The child and list readers resolve those
 * defaults first, then pass the single-element reader to the generic XmlElement helpers as the
 * factory for each item found. Every object is finally built by the internal XML constructor,
 * which hands all parsing to NotificationMessage.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Messaging;


/// <summary>
/// XML readers for AllocateSelmelixNotificationMessage, defaulting to the "ns" prefix bound to
/// urn:ieee:std:2030.5:ns when none is given.
/// </summary>
public static class AllocateSelmelixNotificationMessageXmlSerializer
{
    /// <summary>
    /// Reads the given element directly. The default manager is created for "ns" even when a
    /// different defaultPrefix is supplied, so the two arguments are resolved independently.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixNotificationMessage GetAllocateSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new AllocateSelmelixNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the child named propertyName under the resolved prefix and manager, then builds it
    /// with the reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixNotificationMessage GetAllocateSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixNotificationMessageFromElement);

    /// <summary>
    /// Same child lookup with a nullable result, so callers must handle null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixNotificationMessage? TryGetAllocateSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixNotificationMessageFromElement);

    /// <summary>
    /// Builds one message per matching item and casts the helper's result to IReadOnlyList of this
    /// type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixNotificationMessage> GetAllocateSelmelixNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => (IReadOnlyList<AllocateSelmelixNotificationMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixNotificationMessageFromElement);

    /// <summary>
    /// Nullable form of the list reader with the same cast, so the caller may receive null instead
    /// of a list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixNotificationMessage>? TryGetAllocateSelmelixNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => (IReadOnlyList<AllocateSelmelixNotificationMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixNotificationMessageFromElement);

}
