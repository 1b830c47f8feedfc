/*
 * Turns XML elements into AddClientApplicationRequestMessage instances through extension methods
 * on XmlElement. The first method calls the internal XML constructor, which reads the "request"
 * child through the same prefix and manager. The other methods find a named child, or a set of
 * them, through shared helpers that use the first method as the factory for each element. A null
 * prefix becomes "ns", and a null manager becomes one built by DefaultNamespaceManager for "ns"
 * and the 2030.5 namespace URI. That default matches the namespace the request's ToXmlAsync writes
 * in.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Channels;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddClientApplicationRequestMessageXmlSerializer
{
    /// <summary>
    /// The element must be the request element itself, because its "request" child is looked up
    /// directly beneath it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationRequestMessage GetAddClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new AddClientApplicationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    #region XmlElementExtensions
    /// <summary>
    /// Resolves the prefix and manager once, then lets the helper find the child named propertyName
    /// and build it with the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationRequestMessage GetAddClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationRequestMessageFromElement);

    /// <summary>
    /// Nullable counterpart of the method above; callers must handle a null result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationRequestMessage? TryGetAddClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationRequestMessageFromElement);

    /// <summary>
    /// Collects the requests under propertyName into a read-only list, building each one with the
    /// same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationRequestMessage> GetAddClientApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationRequestMessageFromElement);

    /// <summary>
    /// The returned list is nullable, so it must be checked before it is enumerated.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationRequestMessage>? TryGetAddClientApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationRequestMessageFromElement);
    #endregion
}
