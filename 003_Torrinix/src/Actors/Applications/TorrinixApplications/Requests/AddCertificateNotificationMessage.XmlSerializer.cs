/*
 * Turns XML elements in the urn:ieee:std:2030.5:ns namespace into
 * AddCertificateNotificationMessage instances through extension methods on XmlElement. The first
 * method builds one instance from the element it is called on. The others find a named child, or a
 * set of them, through shared helpers, and hand those helpers the first method as the factory for
 * each element. Every method replaces a null prefix with "ns" and a null namespace manager with
 * one that DefaultNamespaceManager builds for that prefix and URI, so callers may pass neither.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Channels;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddCertificateNotificationMessageXmlSerializer
{
    /// <summary>
    /// The element is handed straight to the constructor with no lookup, so the caller must already
    /// hold the message element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCertificateNotificationMessage GetAddCertificateNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new AddCertificateNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    #region XmlElementExtensions
    /// <summary>
    /// propertyName names the child to read. The prefix and manager are resolved once here and
    /// passed to the helper together with the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCertificateNotificationMessage GetAddCertificateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddCertificateNotificationMessageFromElement);

    /// <summary>
    /// Same lookup as the method above, but the result type is nullable, so callers must check for
    /// null before use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCertificateNotificationMessage? TryGetAddCertificateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddCertificateNotificationMessageFromElement);

    /// <summary>
    /// Gathers the messages found under propertyName into a read-only list, building each one with
    /// the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCertificateNotificationMessage> GetAddCertificateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddCertificateNotificationMessageFromElement);

    /// <summary>
    /// List form of the Try method: the returned list itself is nullable and must be checked before
    /// it is enumerated.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCertificateNotificationMessage>? TryGetAddCertificateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddCertificateNotificationMessageFromElement);
    #endregion
}
