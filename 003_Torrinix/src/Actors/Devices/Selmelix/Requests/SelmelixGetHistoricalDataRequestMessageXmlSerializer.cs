/*
 * Reads SelmelixGetHistoricalDataRequestMessage from XML, either straight from an element or from
 * a named child, as a single message or repeated. Only the first overload calls the internal
 * XmlElement constructor. The other four resolve the prefix and namespace manager, then pass the
 * first overload as the per-element reader to the matching helper: GetObjectFromElement,
 * TryGetObjectFromElement, GetObjectArrayFromElement or TryGetObjectArrayFromElement.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Extension methods that read SelmelixGetHistoricalDataRequestMessage from XML. When no prefix or
/// namespace manager is given, every overload falls back to prefix "ns" bound to the IEEE 2030.5
/// namespace "urn:ieee:std:2030.5:ns".
/// </summary>
public static class SelmelixGetHistoricalDataRequestMessageXmlSerializer
{
    /// <summary>
    /// The prefix and the manager default separately. Passing a prefix such as "p" without a
    /// manager still yields a manager built by DefaultNamespaceManager for "ns", not for "p".
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataRequestMessage GetSelmelixGetHistoricalDataRequestMessageFromElement
    (   this XmlElement xmlElement
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        new SelmelixGetHistoricalDataRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// Each call that passes no manager builds a fresh default one from the element; passing one in
    /// lets the caller share it across calls.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataRequestMessage GetSelmelixGetHistoricalDataRequestMessageFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.GetObjectFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataRequestMessageFromElement
        );

    /// <summary>
    /// TryGetObjectFromElement decides what counts as a missing child and when the result is null.
    /// This overload supplies only the namespace settings and the reader.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataRequestMessage? TryGetSelmelixGetHistoricalDataRequestMessageFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.TryGetObjectFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataRequestMessageFromElement
        );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataRequestMessage?> GetSelmelixGetHistoricalDataRequestMessageArrayFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.GetObjectArrayFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataRequestMessageFromElement
        );

    /// <summary>
    /// The list is declared non-null, while each of its items is nullable.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataRequestMessage?> TryGetSelmelixGetHistoricalDataRequestMessageArrayFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.TryGetObjectArrayFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataRequestMessageFromElement
        );
}
