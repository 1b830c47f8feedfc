/*
 * Reads GetSigningAuthorityCertificateResponse payloads from XML through extension methods on
 * XmlElement, using the same pattern as the message reader. A null defaultPrefix is replaced by
 * "ns", and a null nsmgr by the manager DefaultNamespaceManager returns for "ns" and
 * urn:ieee:std:2030.5:ns. The single-element overload builds the response through its XML
 * constructor. The named, Try and array overloads pass that overload as a method group to the
 * shared FromElement helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

public static class GetSigningAuthorityCertificateResponseXmlSerializer
{
    /// <summary>
    /// Builds the response from the element itself. The other overloads pass this method to the
    /// helpers as the per-element reader.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponse GetGetSigningAuthorityCertificateResponseFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => new GetSigningAuthorityCertificateResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponse GetGetSigningAuthorityCertificateResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseFromElement);

    /// <summary>
    /// Differs from the Get form only in calling TryGetObjectFromElement. What a missing element
    /// yields is decided there.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateResponse TryGetGetSigningAuthorityCertificateResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponse> GetGetSigningAuthorityCertificateResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseFromElement);

    /// <summary>
    /// The Try array form, which calls TryGetObjectArrayFromElement. Missing-element handling
    /// belongs to that helper.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateResponse> TryGetGetSigningAuthorityCertificateResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateResponseFromElement);
}
