/*
 * Adds XmlElement extension methods that read StoppedReason enum values, singly or as lists, from
 * child elements or attributes, in the same layout as the MessagePriority XML serializer. Each
 * method forwards to a generic string-enum helper with StoppedReason as the type argument.
 * defaultPrefix falls back to "ns" when null, but nsmgr is required and no fallback manager is
 * created, so the caller must supply one that binds whichever prefix is in use.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class StoppedReasonXmlSerializer
{
    /// <summary>
    /// Reads the text of the given element itself, with no name lookup, for a caller that already
    /// holds the element.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason GetStoppedReasonFromElement( this XmlElement element )
        => element.GetStringEnumFromElement<StoppedReason>( );

    /// <summary>
    /// Passing null for defaultPrefix hands "ns" to the helper together with the caller's own
    /// nsmgr, so that manager is what has to define "ns".
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason GetStoppedReasonFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumFromElement<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason? TryGetStoppedReasonFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumFromElement<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<StoppedReason> GetStoppedReasonArrayFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumArrayFromElement<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<StoppedReason> TryGetStoppedReasonArrayFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumArrayFromElement<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );

    /// <summary>
    /// The attribute overloads repeat the element set but read the named attribute of the element
    /// instead.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason GetStoppedReasonFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumFromAttribute<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static StoppedReason? TryGetStoppedReasonFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumFromAttribute<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<StoppedReason> GetStoppedReasonArrayFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumArrayFromAttribute<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<StoppedReason> TryGetStoppedReasonArrayFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumArrayFromAttribute<StoppedReason>( propertyName, defaultPrefix ?? "ns", nsmgr );
}
