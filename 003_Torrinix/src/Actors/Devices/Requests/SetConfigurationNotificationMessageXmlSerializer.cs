/*
 * Extension methods on XmlElement that build SetConfigurationNotificationMessage values from XML.
 * They work the same way as the other XML serializers in this namespace. A missing prefix becomes
 * "ns", and a missing namespace manager becomes the element's DefaultNamespaceManager. This is
 * done before any lookup, so the prefix and the manager always reach the constructor together. The
 * single-element overload calls the notification's XML constructor directly. The other overloads
 * pass it as the factory to generic helpers that find a named child, an optional child, or an
 * array of children.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Requests;

public static class SetConfigurationNotificationMessageXmlSerializer
{
    /// <summary>
    /// Reads the notification from the given element itself, not from a child of it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationNotificationMessage GetSetConfigurationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new SetConfigurationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds the child named propertyName and builds the notification from it, using the resolved
    /// prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationNotificationMessage GetSetConfigurationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationNotificationMessageFromElement);

    /// <summary>
    /// Like the overload above, but the result is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetConfigurationNotificationMessage? TryGetSetConfigurationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationNotificationMessageFromElement);

    /// <summary>
    /// Builds one notification for each matching child element, in the order the helper returns
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetConfigurationNotificationMessage> GetSetConfigurationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationNotificationMessageFromElement);

    /// <summary>
    /// Nullable-result form of the array lookup. It applies the same prefix and manager defaults as
    /// the other overloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetConfigurationNotificationMessage>? TryGetSetConfigurationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationNotificationMessageFromElement);
}
