/*
 * XML extension methods that read AddCertificateRequestMessage records from an element, a named
 * child or a list of children. Each overload first fills in missing lookup settings. A null prefix
 * becomes "ns", and a null manager is built by DefaultNamespaceManager from "ns" and the same
 * 2030.5 URN that the record's XmlType uses. The resolved pair is then passed on unchanged, so the
 * helpers and the record constructor all see one prefix and one manager.
 */
using Torrinix.Actors;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Generator = Torrinix.Actors.Applications.TorrinixApplications.Requests.AddCertificateRequestMessage;


namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Every method here turns the same two null defaults into real values before doing any other work.
/// </summary>
public static class AddCertificateRequestMessageXmlSerializer
{
    /// <summary>
    /// Example: element.GetAddCertificateRequestMessageFromElement() applies both defaults, so the
    /// constructor receives "ns" and a manager built from "ns" and the URN. Passing your own
    /// manager skips building one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator GetAddCertificateRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new Generator(xmlElement, defaultPrefix:    defaultPrefix    ?? "ns",
                                     nsmgr:            nsmgr            ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// The lambda's two values bind to the prefix-and-manager overload above, because the manager
    /// could not fill this overload's string defaultPrefix slot. Each matched child therefore goes
    /// straight to the constructor with the settings already resolved.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? GetAddCertificateRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
     => xmlElement.GetObjectFromElement(propertyName, defaultPrefix    ?? "ns",
                                                      nsmgr            ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                      static (e, p, n) => e.GetAddCertificateRequestMessageFromElement(p, n));


    /// <summary>
    /// Defaults are resolved the same way as in the Get form; only the helper,
    /// TryGetObjectFromElement, differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Generator? TryGetAddCertificateRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName,    defaultPrefix  ?? "ns",
                                                               nsmgr          ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                               static (e, p, n) => e.GetAddCertificateRequestMessageFromElement(p, n));


    /// <summary>
    /// Defaults are resolved once per call, before the helper walks the children, so every item
    /// shares one manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> GetAddCertificateRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix    ?? "ns",
                                                              nsmgr            ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                              static (e, p, n) => e.GetAddCertificateRequestMessageFromElement(p, n));


    /// <summary>
    /// Same converter and defaults as the Get array form, routed through
    /// TryGetObjectArrayFromElement, which decides what happens when no matching children exist.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Generator> TryGetAddCertificateRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,    defaultPrefix  ?? "ns",
                                                                    nsmgr          ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                                    static (e, p, n) => e.GetAddCertificateRequestMessageFromElement(p, n));
}
