/*
 * Reads SelmelixGetHistoricalDataNotificationMessage from an XmlElement, either one message
 * directly, one by child name, or arrays. Each overload first settles the prefix and the namespace
 * manager. By default these are "ns" and a manager built from the element that binds "ns" to
 * urn:ieee:std:2030.5:ns. The overload then either calls the internal XML constructor or passes
 * the single-element overload, as the per-element reader, to a shared XmlElement helper.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class SelmelixGetHistoricalDataNotificationMessageXmlSerializer
{
    /// <summary>
    /// The two defaults are resolved independently. A caller that passes a prefix such as "p" but
    /// no manager still gets a manager built for "ns", not for "p".
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataNotificationMessage GetSelmelixGetHistoricalDataNotificationMessageFromElement
    (   this XmlElement xmlElement
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        new SelmelixGetHistoricalDataNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// The resolved prefix and manager are handed to GetObjectFromElement together with the
    /// single-element reader. That helper decides how the child named propertyName is found and
    /// what happens when it is absent.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataNotificationMessage GetSelmelixGetHistoricalDataNotificationMessageFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.GetObjectFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataNotificationMessageFromElement
        );

    /// <summary>
    /// This Try form declares a nullable result, unlike the Get overload with the same parameters.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixGetHistoricalDataNotificationMessage? TryGetSelmelixGetHistoricalDataNotificationMessageFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.TryGetObjectFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataNotificationMessageFromElement
        );

    /// <summary>
    /// The returned list is typed with nullable items, so any entry may be null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataNotificationMessage?> GetSelmelixGetHistoricalDataNotificationMessageArrayFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.GetObjectArrayFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataNotificationMessageFromElement
        );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixGetHistoricalDataNotificationMessage?> TryGetSelmelixGetHistoricalDataNotificationMessageArrayFromElement
    (   this XmlElement xmlElement
    ,   string propertyName
    ,   string? defaultPrefix = default
    ,   XmlNamespaceManager? nsmgr = default
    ) =>
        xmlElement.TryGetObjectArrayFromElement
        (   propertyName
        ,   defaultPrefix ?? "ns"
        ,   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
        ,   GetSelmelixGetHistoricalDataNotificationMessageFromElement
        );
}
