/*
 * Extension methods that build GetNearestStationsResponseMessage from XmlElement data, in the same
 * way the JSON helpers do. The element-level overload is the only place where defaults are filled
 * in. A null prefix becomes "ns", and a null manager becomes one from DefaultNamespaceManager that
 * binds "ns" to urn:ieee:std:2030.5:ns. The property and array overloads pass their prefix and
 * manager unchanged, along with this method group as the per-element converter, to the generic
 * FromElement helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

public static class GetNearestStationsResponseMessageXmlSerializer
{
    /// <summary>
    /// Example: calling this with no optional arguments builds the message with prefix "ns" and a
    /// fresh manager for that URN. If a caller supplies a manager, it is used as given and no
    /// default is created.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsResponseMessage GetGetNearestStationsResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new GetNearestStationsResponseMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Null prefix and manager values are forwarded unchanged, so any defaulting happens later and
    /// not here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsResponseMessage GetGetNearestStationsResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetNearestStationsResponseMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetNearestStationsResponseMessage? TryGetGetNearestStationsResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetNearestStationsResponseMessageFromElement);

    /// <summary>
    /// The array overloads differ only in the generic helper they call, which decides how the
    /// repeated child elements are gathered.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsResponseMessage> GetGetNearestStationsResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetNearestStationsResponseMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetNearestStationsResponseMessage>? TryGetGetNearestStationsResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix, nsmgr: nsmgr, GetGetNearestStationsResponseMessageFromElement);
}
