/*
 * Gives XmlElement extension readers for the Error enum, parsing it from a child element or from
 * an attribute through the GetStringEnum XML helpers. Unlike the record readers, these take no
 * optional arguments and supply no default namespace manager. nsmgr is passed on exactly as
 * received, and only a null defaultPrefix is replaced with "ns".
 */
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Components;

using Torrinix;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public static class ErrorXmlSerializer
{
    /// <summary>
    /// Takes no name, prefix or manager, so it reads the given element itself rather than looking
    /// one up.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error GetErrorFromElement (this XmlElement element) => element.GetStringEnumFromElement<Error> ();

    /// <summary>
    /// defaultPrefix is declared non-nullable yet is still checked, so a null that passes nullable
    /// analysis becomes "ns". A null nsmgr is not replaced.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error GetErrorFromElement (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error? TryGetErrorFromElement (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Error> GetErrorArrayFromElement (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Error> TryGetErrorArrayFromElement (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

    /// <summary>
    /// The attribute forms mirror the element forms one for one, with the same prefix fallback, but
    /// read the value from an attribute named propertyName.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error GetErrorFromAttribute (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static Error? TryGetErrorFromAttribute (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Error> GetErrorArrayFromAttribute (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

    /// <summary>
    /// Like each Try array reader here, it returns a non-nullable list.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Error> TryGetErrorArrayFromAttribute (this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<Error> (propertyName, defaultPrefix is null ? "ns" : defaultPrefix, nsmgr);

}
