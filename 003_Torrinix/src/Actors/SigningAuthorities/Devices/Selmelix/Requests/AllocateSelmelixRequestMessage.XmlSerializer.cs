/*
 * XML extension readers for AllocateSelmelixRequestMessage. Missing arguments become the "ns"
 * prefix and a manager built from the element for "ns" and urn:ieee:std:2030.5:ns. The child and
 * list readers resolve those defaults first, then pass the single-element reader to the generic
 * XmlElement helpers. Each message is finally built by the internal XML constructor, which reads
 * the inner request before the base reads the envelope.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Messaging;


/// <summary>
/// XML readers for AllocateSelmelixRequestMessage, defaulting to the "ns" prefix for
/// urn:ieee:std:2030.5:ns. Note that the message constructor reads its "request" child with an
/// empty prefix.
/// </summary>
public static class AllocateSelmelixRequestMessageXmlSerializer
{
    /// <summary>
    /// Passes the resolved prefix and manager to the constructor. It uses the same pair to read the
    /// "request" child and then for the base envelope. The default manager is created for "ns"
    /// regardless of defaultPrefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequestMessage GetAllocateSelmelixRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new AllocateSelmelixRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the child named propertyName and builds it with the reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequestMessage GetAllocateSelmelixRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestMessageFromElement);

    /// <summary>
    /// Same child lookup with a nullable result, so callers must handle null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateSelmelixRequestMessage? TryGetAllocateSelmelixRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestMessageFromElement);

    /// <summary>
    /// Builds one message per matching item and casts the helper's result to IReadOnlyList of this
    /// type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequestMessage> GetAllocateSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => (IReadOnlyList<AllocateSelmelixRequestMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestMessageFromElement);

    /// <summary>
    /// Nullable form of the list reader with the same cast, so the caller may receive null instead
    /// of a list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateSelmelixRequestMessage>? TryGetAllocateSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => (IReadOnlyList<AllocateSelmelixRequestMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSelmelixRequestMessageFromElement);

}
