using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using XmlT = System.Xml;
using XmlS = System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

/// <summary>
/// Marshalling extensions to marshall a XmlElement to a CreateSigningAuthorityForPrincipalResponse POCO
/// </summary>
public static class CreateSigningAuthorityForPrincipalResponseXmlSerializer
{
    /// <summary>
    /// Gets the CreateSigningAuthorityForPrincipalResponse instance represented by the current XML <paramref name="xmlElement"/> using the default namespace of "ns" and the XML namespace "urn:ieee:std:2030.5:ns"
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlT.XmlElement"/> ready to be deserialized into the CreateSigningAuthorityForPrincipalResponse instance</param>
    /// <param name="defaultPrefix">
    /// The default namespace prefix to use with XPath expressions. Defaults to "ns"
    /// </param>
    /// <param name="nsmgr">
    /// A <see cref="XmlT.XmlNamespaceManager"/>. If not supplied or null, a new one will be created from the Xml Node's Owner document.
    /// </param>
    /// <returns>A Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalResponse GetCreateSigningAuthorityForPrincipalResponseFromElement(this XmlT.XmlElement xmlElement, string? defaultPrefix = null, XmlT.XmlNamespaceManager? nsmgr = null) => new CreateSigningAuthorityForPrincipalResponse(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets the CreateSigningAuthorityForPrincipalResponse instance represented by an named XML Element within the xmlElement with a namespace of "urn:ieee:std:2030.5:ns".
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlT.XmlElement"/>containing the child <paramref name="propertyName"/> <see cref="XmlT.XmlElement"/> with the data.</param>
    /// <param name="propertyName">The name of the child <see cref="XmlT.XmlElement"/> with the CreateSigningAuthorityForPrincipalResponse instance to deserialize.</param>
    /// <param name="defaultPrefix">
    /// The default namespace prefix to use with XPath expressions. Defaults to "ns"
    /// </param>
    /// <param name="nsmgr">
    /// A <see cref="XmlT.XmlNamespaceManager"/>. If not supplied or null, a new one will be created from the Xml Node's Owner document.
    /// </param>
    /// <returns>A Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instance</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalResponse GetCreateSigningAuthorityForPrincipalResponseFromElement(this XmlT.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlT.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: ((XmlS.XmlElementExtensions.Allocator<CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponseFromElement));

    /// <summary>
    /// Gets the CreateSigningAuthorityForPrincipalResponse instance represented by an named XML Element within the xmlElement with a namespace of "urn:ieee:std:2030.5:ns".
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlT.XmlElement"/>containing the child <paramref name="propertyName"/> <see cref="XmlT.XmlElement"/> with the data.</param>
    /// <param name="propertyName">The name of the child <see cref="XmlT.XmlElement"/> with the CreateSigningAuthorityForPrincipalResponse instance to deserialize.</param>
    /// <param name="defaultPrefix">
    /// The default namespace prefix to use with XPath expressions. Defaults to "ns"
    /// </param>
    /// <param name="nsmgr">
    /// A <see cref="XmlT.XmlNamespaceManager"/>. If not supplied or null, a new one will be created from the Xml Node's Owner document.
    /// </param>
    /// <returns>
    ///     <para>If the xmlElement does not contain an element matching the propertyName, returns Nothing</para>
    ///     <para>If the xmlElement contains an element matching the propertyName, but the element has a null value (xsi:nil="true"), returns Nothing</para>
    ///     <para>Otherwise returns a Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instance.</para>
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalResponse TryGetCreateSigningAuthorityForPrincipalResponseFromElement(this XmlT.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlT.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: ((XmlS.XmlElementExtensions.Allocator<CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponseFromElement));

    /// <summary>
    /// Gets an array of CreateSigningAuthorityForPrincipalResponse instances from a XmlElement containing an array of CreateSigningAuthorityForPrincipalResponse
    /// </summary>
    /// <param name="xmlElement">The XmlT.XmlElement containing an array of Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instances</param>
    /// <param name="propertyName">The name of the property with the array of Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instances</param>
    /// <param name="defaultPrefix">
    /// The default namespace prefix to use with XPath expressions. Defaults to "ns"
    /// </param>
    /// <param name="nsmgr">
    /// A <see cref="XmlT.XmlNamespaceManager"/>. If not supplied or null, a new one will be created from the Xml Node's Owner document.
    /// </param>
    /// <returns>A System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> of CreateSigningAuthorityForPrincipalResponse</returns>
    /// <exception cref="InvalidOperationException">Could not find the required element and was not in the correct container element expected.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> GetCreateSigningAuthorityForPrincipalResponseArrayFromElement(this XmlT.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlT.XmlNamespaceManager? nsmgr = null) => (IReadOnlyList<CreateSigningAuthorityForPrincipalResponse>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: ((XmlS.XmlElementExtensions.Allocator<CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponseFromElement));

    /// <summary>
    /// Gets an array of CreateSigningAuthorityForPrincipalResponse instances from a XmlElement containing an array of CreateSigningAuthorityForPrincipalResponse
    /// </summary>
    /// <param name="xmlElement">The XmlT.XmlElement containing an array of Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instances</param>
    /// <param name="propertyName">The name of the property with the array of Torrinix.Actors.Applications.TorrinixApplications.Responses.CreateSigningAuthorityForPrincipalResponse instances</param>
    /// <param name="defaultPrefix">
    /// The default namespace prefix to use with XPath expressions. Defaults to "ns"
    /// </param>
    /// <param name="nsmgr">
    /// A <see cref="XmlT.XmlNamespaceManager"/>. If not supplied or null, a new one will be created from the Xml Node's Owner document.
    /// </param>
    /// <returns>
    ///     <para>If the property is not present, returns an empty</para>
    ///     <para>If the property is present, but has a 'null' value (xsi:nil="true"), returns an empty</para>
    ///     <para>Otherwise, returns a System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> of CreateSigningAuthorityForPrincipalResponse</para>
    /// </returns>
    /// <exception cref="InvalidOperationException">The element was present, but not in the expected array encoding</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateSigningAuthorityForPrincipalResponse> TryGetCreateSigningAuthorityForPrincipalResponseArrayFromElement(this XmlT.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlT.XmlNamespaceManager? nsmgr = null) => (IReadOnlyList<CreateSigningAuthorityForPrincipalResponse>)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: ((XmlS.XmlElementExtensions.Allocator<CreateSigningAuthorityForPrincipalResponse>)GetCreateSigningAuthorityForPrincipalResponseFromElement));
}
