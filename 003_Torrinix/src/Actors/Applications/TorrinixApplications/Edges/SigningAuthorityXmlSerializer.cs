using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

/// <summary>
/// XML serializer for SigningAuthority objects, providing methods to convert XML elements into SigningAuthority objects.
/// </summary>
public static class SigningAuthorityXmlSerializer
{
    /// <summary>
    /// Converts an XML element into a SigningAuthority object.
    /// </summary>
    /// <param name="xmlElement">The XML element to convert.</param>
    /// <param name="defaultPrefix">The default namespace prefix. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, creates a default one.</param>
    /// <returns>A new SigningAuthority object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority GetSigningAuthorityFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new SigningAuthority(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Converts an XML element into a SigningAuthority object using a specific property name.
    /// </summary>
    /// <param name="xmlElement">The XML element to convert.</param>
    /// <param name="propertyName">The name of the property element to find.</param>
    /// <param name="defaultPrefix">The default namespace prefix. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, creates a default one.</param>
    /// <returns>A new SigningAuthority object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority GetSigningAuthorityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSigningAuthorityFromElement);

    /// <summary>
    /// Attempts to converts an XML element into a SigningAuthority object using a specific property name.
    /// </summary>
    /// <param name="xmlElement">The XML element to convert.</param>
    /// <param name="propertyName">The name of the property element to find.</param>
    /// <param name="defaultPrefix">The default namespace prefix. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, creates a default one.</param>
    /// <returns>A new SigningAuthority object or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority? TryGetSigningAuthorityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSigningAuthorityFromElement);

    /// <summary>
    /// Converts an XML element into an array of SigningAuthority objects using a specific property name.
    /// </summary>
    /// <param name="xmlElement">The XML element to convert.</param>
    /// <param name="propertyName">The name of the property element to find.</param>
    /// <param name="defaultPrefix">The default namespace prefix. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, creates a default one.</param>
    /// <returns>An array of SigningAuthority objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSigningAuthorityFromElement);

    /// <summary>
    /// Attempts to converts an XML element into an array of SigningAuthority objects using a specific property name.
    /// </summary>
    /// <param name="xmlElement">The XML element to convert.</param>
    /// <param name="propertyName">The name of the property element to find.</param>
    /// <param name="defaultPrefix">The default namespace prefix. Defaults to "ns".</param>
    /// <param name="nsmgr">The XML namespace manager. If null, creates a default one.</param>
    /// <returns>An array of SigningAuthority objects or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SigningAuthority>? TryGetSigningAuthorityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSigningAuthorityFromElement);
}
