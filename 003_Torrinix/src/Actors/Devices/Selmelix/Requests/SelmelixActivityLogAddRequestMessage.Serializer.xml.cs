/*
 * Reads SelmelixActivityLogAddRequestMessage values out of XML as extension methods on XmlElement.
 * The first overload is the only one that builds a message, through the record's internal XML
 * constructor. The other four pass it as a method group to generic helpers. Those helpers find a
 * named child, return a nullable result, or collect repeated children into a read-only list.
 * Because the defaults are resolved here, the helpers get the resolved prefix and namespace
 * manager rather than the caller's nulls.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// XML readers for SelmelixActivityLogAddRequestMessage. They default the prefix to "ns" and the
/// namespace manager to the element's default when none is passed.
/// </summary>
public static class SelmelixActivityLogAddRequestMessageXmlSerializer {

    /// <summary>
    /// Entry point for parsing xmlElement itself. It is also the per-item reader handed to every
    /// overload below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequestMessage GetSelmelixActivityLogAddRequestMessageFromElement(
           this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new SelmelixActivityLogAddRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequestMessage GetSelmelixActivityLogAddRequestMessageFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixActivityLogAddRequestMessageFromElement);

    /// <summary>
    /// Returns a nullable message. How a missing child is reported is left to
    /// TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogAddRequestMessage? TryGetSelmelixActivityLogAddRequestMessageFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixActivityLogAddRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequestMessage> GetSelmelixActivityLogAddRequestMessageArrayFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixActivityLogAddRequestMessageFromElement);

    /// <summary>
    /// Nullable list counterpart of the array overload above, read through
    /// TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogAddRequestMessage>? TryGetSelmelixActivityLogAddRequestMessageArrayFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixActivityLogAddRequestMessageFromElement);
}
