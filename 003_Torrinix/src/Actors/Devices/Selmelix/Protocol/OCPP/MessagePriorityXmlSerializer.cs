/*
 * Adds XmlElement extension methods that read MessagePriority enum values written as text, singly
 * or as lists, from child elements or from attributes. Each method forwards to a generic
 * string-enum helper with MessagePriority as the type argument and supplies "ns" only when
 * defaultPrefix is null. Unlike the ChargingSchedulePeriod XML reader, no namespace manager is
 * built here. nsmgr is a required, non-nullable parameter and defaultPrefix has no default value,
 * so callers must pass both, even if the prefix is null.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class MessagePriorityXmlSerializer
{
    /// <summary>
    /// Reads the value from the element passed in, with no name, prefix or manager, for a caller
    /// that has already located it.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static MessagePriority GetMessagePriorityFromElement( this XmlElement element )
        => element.GetStringEnumFromElement<MessagePriority>( );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static MessagePriority GetMessagePriorityFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumFromElement<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );

    /// <summary>
    /// The single Try form returns MessagePriority?, while both list forms return IReadOnlyList in
    /// their Get and Try variants alike.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static MessagePriority? TryGetMessagePriorityFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumFromElement<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<MessagePriority> GetMessagePriorityArrayFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumArrayFromElement<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<MessagePriority> TryGetMessagePriorityArrayFromElement( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumArrayFromElement<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );
    /// <summary>
    /// From here the same four shapes read the named attribute of the element instead of a child
    /// element.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static MessagePriority GetMessagePriorityFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumFromAttribute<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static MessagePriority? TryGetMessagePriorityFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumFromAttribute<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<MessagePriority> GetMessagePriorityArrayFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.GetStringEnumArrayFromAttribute<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<MessagePriority> TryGetMessagePriorityArrayFromAttribute( this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr )
        => element.TryGetStringEnumArrayFromAttribute<MessagePriority>( propertyName, defaultPrefix ?? "ns", nsmgr );
}
