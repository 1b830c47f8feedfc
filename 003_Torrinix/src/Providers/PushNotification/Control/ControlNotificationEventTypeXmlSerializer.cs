/*
 * Reads the ControlNotificationEventType enum from XML by its string form, either from the given
 * element, from a named child element, or from a named attribute. Each of these comes in single,
 * nullable Try and list forms. Every method forwards to a generic string-enum helper and only
 * turns a null prefix into "ns". Unlike the model serializers, no namespace manager is made here,
 * and the one the caller passes goes through as is.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Providers.PushNotification.Control;

public static class ControlNotificationEventTypeXmlSerializer
{
    /// <summary>
    /// Takes no name, prefix or manager, so it reads the enum from the element it is called on
    /// rather than looking up a child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType GetControlNotificationEventTypeFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<ControlNotificationEventType>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType GetControlNotificationEventTypeFromElement(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Returns a nullable enum, unlike the overload above, which returns the enum type itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType? TryGetControlNotificationEventTypeFromElement(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEventType> GetControlNotificationEventTypeArrayFromElement(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => (IReadOnlyList<ControlNotificationEventType>)element.GetStringEnumArrayFromElement<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEventType> TryGetControlNotificationEventTypeArrayFromElement(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => (IReadOnlyList<ControlNotificationEventType>)element.TryGetStringEnumArrayFromElement<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The attribute variants look propertyName up among the element's attributes instead of its
    /// child elements, with the same "ns" default for the prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType GetControlNotificationEventTypeFromAttribute(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType? TryGetControlNotificationEventTypeFromAttribute(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Returns the values taken from the named attribute as a read-only list of the enum.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEventType> GetControlNotificationEventTypeArrayFromAttribute(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => (IReadOnlyList<ControlNotificationEventType>)element.GetStringEnumArrayFromAttribute<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEventType> TryGetControlNotificationEventTypeArrayFromAttribute(this XmlElement element,
        string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => (IReadOnlyList<ControlNotificationEventType>)element.TryGetStringEnumArrayFromAttribute<ControlNotificationEventType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
