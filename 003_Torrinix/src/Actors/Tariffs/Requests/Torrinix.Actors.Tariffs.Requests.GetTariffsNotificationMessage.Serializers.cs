/*
 * Turns XML elements into GetTariffsNotificationMessage objects through extension methods on
 * XmlElement. Each method fills a missing prefix with "ns" and a missing namespace manager with
 * one built from the element for that prefix and the urn:ieee:std:2030.5:ns namespace. The direct
 * overload calls the message's constructor. The others hand the named-child lookup to generic
 * helpers and pass that overload as the per-element reader, so every path ends in the same
 * constructor.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

#nullable enable
namespace Torrinix.Actors.Tariffs.Requests
{
  /// <summary>
  /// Holds no state and builds its defaults afresh on each call, so a caller that passes its own
  /// manager avoids building one per call.
  /// </summary>
  public static class GetTariffsNotificationMessageXmlSerializer
  {
    /// <summary>
    /// Reads the element itself, not a child. The default prefix "ns" matches the prefix the
    /// default manager maps, so the two must change together.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static GetTariffsNotificationMessage GetGetTariffsNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
      => new GetTariffsNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the child named by propertyName through the generic helper, which gets the
    /// element-level overload as its converter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static GetTariffsNotificationMessage GetGetTariffsNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectFromElement<GetTariffsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetTariffsNotificationMessageFromElement);

    /// <summary>
    /// Same lookup, but the nullable return type lets the helper give back null instead of a
    /// message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static GetTariffsNotificationMessage? TryGetGetTariffsNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectFromElement<GetTariffsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetTariffsNotificationMessageFromElement);

    /// <summary>
    /// Reads the children under propertyName into a read-only list, converting each one with the
    /// element-level overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsNotificationMessage> GetGetTariffsNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
      => xmlElement.GetObjectArrayFromElement<GetTariffsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetTariffsNotificationMessageFromElement);

    /// <summary>
    /// List form of the nullable lookup, where the whole list may come back null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsNotificationMessage>? TryGetGetTariffsNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
      => xmlElement.TryGetObjectArrayFromElement<GetTariffsNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetTariffsNotificationMessageFromElement);
  }

}
