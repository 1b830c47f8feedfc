/*
 * Reads GetSigningAuthorityCertificateResponseMessage values from an XmlElement through extension
 * methods. Each overload fills in its optional arguments the same way before reading. A null
 * prefix becomes "ns", and a null namespace manager is replaced by one from
 * DefaultNamespaceManager for the prefix "ns" and the namespace urn:ieee:std:2030.5:ns. The
 * single-element overload then calls the internal XML constructor. The property and array
 * overloads pass that overload, as a method group, to the shared FromElement helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

public static class GetSigningAuthorityCertificateResponseMessageXmlSerializer
{
    /// <summary>
    /// Reads the element itself as the message. Because the defaults are applied here as well, a
    /// direct caller that passes no prefix still gets "ns" rather than null.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponseMessage GetGetSigningAuthorityCertificateResponseMessageFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => new GetSigningAuthorityCertificateResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The defaults are resolved before the helper runs, so the helper is given a non-null prefix
    /// along with the manager it should use for the lookup.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponseMessage GetGetSigningAuthorityCertificateResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseMessageFromElement);

    /// <summary>
    /// Same argument handling as above. The only difference is the call to TryGetObjectFromElement,
    /// which decides what an absent child element yields.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponseMessage TryGetGetSigningAuthorityCertificateResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseMessageFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponseMessage> GetGetSigningAuthorityCertificateResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseMessageFromElement);

    /// <summary>
    /// Differs from the Get array form only in calling TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponseMessage> TryGetGetSigningAuthorityCertificateResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseMessageFromElement);
}
