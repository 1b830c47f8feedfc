/*
 * Reads TariffResponse values out of XML elements, one at a time or as lists. Before delegating,
 * each helper fills in the same defaults: the prefix "ns", and, when no namespace manager is
 * given, one built from the element for "ns" and the IEEE 2030.5 namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Tariffs.Responses;

public static class TariffResponseXmlSerializer
{
    /// <summary>
    /// Builds the response directly from the given element. The other helpers pass this overload in
    /// as the per-element reader, so it is the single point where a TariffResponse is constructed
    /// from XML.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffResponse GetTariffResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffResponse GetTariffResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffResponseFromElement);

    /// <summary>
    /// Same lookup as the overload above, but routed through TryGetObjectFromElement, so the result
    /// type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffResponse? TryGetTariffResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffResponse> GetTariffResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffResponseFromElement);

    /// <summary>
    /// Nullable counterpart of the list reader; each matched child is still built by the element
    /// overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffResponse>? TryGetTariffResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffResponseFromElement);
}
