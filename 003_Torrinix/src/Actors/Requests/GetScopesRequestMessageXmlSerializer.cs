/*
 * Exposes GetScopesRequestMessage deserialization from XmlElement as extension methods. Each
 * method first resolves its optional arguments: a null prefix becomes "ns" and a null namespace
 * manager comes from DefaultNamespaceManager on the same element. The resolved values then go
 * either to the internal XML constructor or, together with GetGetScopesRequestMessageFromElement
 * as the factory, to the generic element, nullable, and array helpers.
 */
using System.Collections.Generic;
using System.Xml;
using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public static class GetScopesRequestMessageXmlSerializer
{
    /// <summary>
    /// For example, calling xmlElement.GetGetScopesRequestMessageFromElement() passes "ns" and
    /// xmlElement.DefaultNamespaceManager(). An explicit empty prefix is kept as is, because ??
    /// replaces only null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesRequestMessage GetGetScopesRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new GetScopesRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The same defaults are applied here before the call, so GetObjectFromElement always receives
    /// a non-null prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesRequestMessage GetGetScopesRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesRequestMessageFromElement);

    /// <summary>
    /// The nullable return type obliges callers to handle null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesRequestMessage? TryGetGetScopesRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesRequestMessage> GetGetScopesRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesRequestMessageFromElement);

    /// <summary>
    /// This is the nullable counterpart of the array overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesRequestMessage>? TryGetGetScopesRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesRequestMessageFromElement);
}
