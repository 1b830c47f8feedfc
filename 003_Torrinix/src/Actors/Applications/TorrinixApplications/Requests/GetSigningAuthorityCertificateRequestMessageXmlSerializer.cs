/*
 * Provides extension methods that read a get signing authority certificate request message from an
 * XmlElement, either directly, from a named child, or as an array of named children. Each method
 * replaces a null prefix with "ns" and a null namespace manager with one from
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The single-element reader is
 * the building block: the property, Try and array forms pass it as the converter to the generic
 * helpers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
///  XML readers for the get signing authority certificate request.
/// </summary>
public static class GetSigningAuthorityCertificateRequestMessageXmlSerializer
{

    ///<inheritdoc cref="IGetSigningAuthorityCertificateRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateRequestMessage GetGetSigningAuthorityCertificateRequestMessageFromElement(this XmlElement xmlElement, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Builds the message from this element; with neither optional argument given, it reads
        // with prefix "ns" and a manager that binds "ns" to the urn:ieee:std:2030.5:ns namespace.
        return new GetSigningAuthorityCertificateRequestMessage(xmlElement,
            defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateRequestMessage GetGetSigningAuthorityCertificateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Looks up the child under propertyName and converts it with the single-element reader
        // above, using the same defaults.
        return xmlElement.GetObjectFromElement<GetSigningAuthorityCertificateRequestMessage>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateRequestMessageFromElement);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateRequestMessage? TryGetGetSigningAuthorityCertificateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Try form of the property reader; the nullable return type lets null come back to the
        // caller.
        return xmlElement.TryGetObjectFromElement<GetSigningAuthorityCertificateRequestMessage>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateRequestMessageFromElement);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateRequestMessage> GetGetSigningAuthorityCertificateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Reads each item of the array under propertyName with the single-element reader; this
        // form's return type is not nullable.
        return xmlElement.GetObjectArrayFromElement<GetSigningAuthorityCertificateRequestMessage>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateRequestMessageFromElement);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateRequestMessage>? TryGetGetSigningAuthorityCertificateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Try form of the array reader, whose nullable return allows null in place of a list.
        return xmlElement.TryGetObjectArrayFromElement<GetSigningAuthorityCertificateRequestMessage>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateRequestMessageFromElement);
    }

}
