/*
 * XML extension methods that read AddSigningAuthorityNotificationMessage values from an element, a
 * named child or a list of children. Each method first resolves its lookup settings: a null prefix
 * becomes "ns", and a null manager is built by DefaultNamespaceManager from "ns" and the 2030.5
 * namespace URN. Those resolved values then flow unchanged through the shared FromElement helpers
 * into the type's XmlElement constructor, so a whole read uses one prefix and one manager.
 */
using Torrinix.Actors;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Generator = Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSigningAuthorityNotificationMessage;


namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Generator aliases AddSigningAuthorityNotificationMessage, and every method returns that type or
/// a list of it.
/// </summary>
public static class AddSigningAuthorityNotificationMessageXmlSerializer
{
    /// <summary>
    /// Example: with no optional arguments the constructor receives "ns" and a new manager built
    /// from "ns" and the URN. If the caller supplies a manager, none is built and the caller's
    /// manager is passed through.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator GetAddSigningAuthorityNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new Generator(xmlElement, defaultPrefix:    defaultPrefix    ?? "ns",
                                     nsmgr:            nsmgr            ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// The lambda's arguments bind to the prefix-and-manager overload above, because the manager
    /// could not fill this overload's string defaultPrefix slot. Each matched child therefore
    /// reaches the constructor directly with the settings already resolved.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? GetAddSigningAuthorityNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
     => xmlElement.GetObjectFromElement(propertyName, defaultPrefix    ?? "ns",
                                                      nsmgr            ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                      static (e, p, n) => e.GetAddSigningAuthorityNotificationMessageFromElement(p, n));


    /// <summary>
    /// Defaults are resolved the same way as in the Get form; TryGetObjectFromElement alone decides
    /// the result when no matching child exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? TryGetAddSigningAuthorityNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName,    defaultPrefix  ?? "ns",
                                                               nsmgr          ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                               static (e, p, n) => e.GetAddSigningAuthorityNotificationMessageFromElement(p, n));


    /// <summary>
    /// The manager is created at most once per call, before the helper walks the children, so every
    /// item in the list shares it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddSigningAuthorityNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix    ?? "ns",
                                                              nsmgr            ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                              static (e, p, n) => e.GetAddSigningAuthorityNotificationMessageFromElement(p, n));


    /// <summary>
    /// Same defaults and converter as the Get array form, routed through
    /// TryGetObjectArrayFromElement, whose handling of absent children sets the returned list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> TryGetAddSigningAuthorityNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,    defaultPrefix  ?? "ns",
                                                                    nsmgr          ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                    static (e, p, n) => e.GetAddSigningAuthorityNotificationMessageFromElement(p, n));
}
