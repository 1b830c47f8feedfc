/*
 * Reads HomeLoadMonitor values out of XML elements as single objects, nullable objects, lists or
 * nullable lists. Every overload fills a null prefix with "ns" and a null namespace manager with
 * one built from the element for "ns" and the 2030.5 namespace. It then either runs the XML
 * constructor directly or passes the first overload as the per-object callback to a generic
 * helper.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class HomeLoadMonitorXmlSerializer
{
    /// <summary>
    /// When called back from the helpers below, the prefix and manager are already set, so neither
    /// ?? fires and no second manager is built for each item.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HomeLoadMonitor GetHomeLoadMonitorFromElement( this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
        => new( xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HomeLoadMonitor GetHomeLoadMonitorFromElement( this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetHomeLoadMonitorFromElement );

    /// <summary>
    /// The built manager is always made from "ns", whatever defaultPrefix says, so a custom prefix
    /// needs a caller-supplied manager; for example, prefix "x" with a null nsmgr gives a manager
    /// built from "ns" and the urn, not from "x".
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static HomeLoadMonitor? TryGetHomeLoadMonitorFromElement( this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetHomeLoadMonitorFromElement );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HomeLoadMonitor> GetHomeLoadMonitorArrayFromElement( this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetHomeLoadMonitorFromElement );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HomeLoadMonitor>? TryGetHomeLoadMonitorArrayFromElement( this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetHomeLoadMonitorFromElement );
}
