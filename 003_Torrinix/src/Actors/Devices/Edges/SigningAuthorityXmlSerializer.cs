/*
 * Extension readers that build SigningAuthority edges from XML DOM elements, in the same shapes as
 * the JSON readers. Every overload resolves a missing prefix to "ns" and a missing namespace
 * manager to the element's DefaultNamespaceManager before handing them on. The internal XML
 * constructor is reached either directly or through a static lambda passed to a shared object or
 * array helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Edges;

public static class SigningAuthorityXmlSerializer
{
    /// <summary>
    /// For example, GetSigningAuthorityFromElement(el) uses "ns" and el.DefaultNamespaceManager(),
    /// while an explicit prefix or manager is kept as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority GetSigningAuthorityFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority GetSigningAuthorityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSigningAuthorityFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Optional variant whose nullable return comes from TryGetObjectFromElement; this method adds
    /// only the defaults and the converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority? TryGetSigningAuthorityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSigningAuthorityFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSigningAuthorityFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Nullable list reader. The prefix and manager defaulting is repeated here rather than shared,
    /// so a change to the defaults must be made in every overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SigningAuthority>? TryGetSigningAuthorityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSigningAuthorityFromElement(defaultPrefix, nsmgr));
}
