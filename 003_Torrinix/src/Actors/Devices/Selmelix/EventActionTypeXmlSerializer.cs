/*
 * Reads EventActionType values from an XmlElement by passing EventActionType to the generic
 * string-enum XML helpers, in an element family and an attribute family. Apart from the
 * single-argument overload, every method takes a property name, a prefix and an
 * XmlNamespaceManager and passes them on. A null prefix is replaced by "ns" before the call, so
 * the helpers always receive a non-null prefix. The namespace manager is passed on as given; no
 * default is filled in here, unlike the request serializers in this namespace, which call
 * DefaultNamespaceManager when it is null. Try variants call the TryGet helpers and return their
 * result.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix;

public static class EventActionTypeXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType GetEventActionTypeFromElement( this XmlElement element )
    {
        return element.GetStringEnumFromElement<EventActionType>();
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType GetEventActionTypeFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        // Example: a call with defaultPrefix null and propertyName "x" reaches the helper as ("x",
        // "ns", nsmgr), while a caller-supplied "p" is passed through as "p".
        return element.GetStringEnumFromElement<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType? TryGetEventActionTypeFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        return element.TryGetStringEnumFromElement<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EventActionType> GetEventActionTypeArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        return element.GetStringEnumArrayFromElement<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EventActionType> TryGetEventActionTypeArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        return element.TryGetStringEnumArrayFromElement<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType GetEventActionTypeFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        return element.GetStringEnumFromAttribute<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EventActionType? TryGetEventActionTypeFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        return element.TryGetStringEnumFromAttribute<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EventActionType> GetEventActionTypeArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        return element.GetStringEnumArrayFromAttribute<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EventActionType> TryGetEventActionTypeArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        return element.TryGetStringEnumArrayFromAttribute<EventActionType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }
}
