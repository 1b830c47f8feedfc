/*
 * Reads ChargingState enum values out of XML as extension methods on XmlElement, each forwarding
 * to a generic string-enum helper with ChargingState as the type argument. Single values, nullable
 * single values, lists and Try lists can each be read from child elements or from attributes.
 * Every named overload turns a null prefix into "ns" but passes the namespace manager through
 * unchanged, so callers must build that manager themselves.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public static class ChargingStateXmlSerializer
{
    /// <summary>
    /// The only overload with no name, prefix or manager: it hands the element straight to the
    /// generic helper's parameterless form, so no prefix defaulting happens here.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ChargingState GetChargingStateFromElement( this XmlElement element )
        => element.GetStringEnumFromElement<ChargingState>();

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ChargingState GetChargingStateFromElement( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.GetStringEnumFromElement<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );

    /// <summary>
    /// Same lookup as the required element read, but the result is ChargingState?, so the helper
    /// has a null to return instead of an enum value.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ChargingState? TryGetChargingStateFromElement( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumFromElement<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ChargingState> GetChargingStateArrayFromElement( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.GetStringEnumArrayFromElement<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );

    /// <summary>
    /// The Try list read returns a non-nullable list type, unlike the single-value Try reads above.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ChargingState> TryGetChargingStateArrayFromElement( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumArrayFromElement<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );

    /// <summary>
    /// The attribute forms mirror the element forms above one for one, with propertyName naming an
    /// attribute instead of a child element.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ChargingState GetChargingStateFromAttribute( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.GetStringEnumFromAttribute<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ChargingState? TryGetChargingStateFromAttribute( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumFromAttribute<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ChargingState> GetChargingStateArrayFromAttribute( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.GetStringEnumArrayFromAttribute<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ChargingState> TryGetChargingStateArrayFromAttribute( this XmlElement element,
        string propertyName,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumArrayFromAttribute<ChargingState>( propertyName, defaultPrefix ?? "ns", nsmgr );
}
