/*
 * Turns XML elements into AddClientApplicationNotificationMessage instances through extension
 * methods on XmlElement. The first method calls the message's internal XML constructor on the
 * element it is given. The others find a named child, or a set of them, through shared helpers
 * that receive the first method as the factory for each element. A null prefix becomes "ns", and a
 * null manager becomes one built by DefaultNamespaceManager for "ns" and the 2030.5 namespace URI.
 * That is the same namespace the message's ToXmlAsync writes in, so output written by the message
 * can be read back with the defaults.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Channels;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddClientApplicationNotificationMessageXmlSerializer
{
    /// <summary>
    /// The element must be the message element itself; the constructor reads its fields using the
    /// prefix and manager resolved here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationNotificationMessage GetAddClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new AddClientApplicationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    #region XmlElementExtensions
    /// <summary>
    /// Resolves the prefix and manager once, then lets the helper find the child named propertyName
    /// and build it with the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationNotificationMessage GetAddClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationNotificationMessageFromElement);

    /// <summary>
    /// Nullable counterpart of the method above; callers must handle a null result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddClientApplicationNotificationMessage? TryGetAddClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationNotificationMessageFromElement);

    /// <summary>
    /// Collects the messages under propertyName into a read-only list, building each one with the
    /// same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationNotificationMessage> GetAddClientApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationNotificationMessageFromElement);

    /// <summary>
    /// The returned list is nullable, so it must be checked before it is enumerated.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddClientApplicationNotificationMessage>? TryGetAddClientApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddClientApplicationNotificationMessageFromElement);
    #endregion
}
