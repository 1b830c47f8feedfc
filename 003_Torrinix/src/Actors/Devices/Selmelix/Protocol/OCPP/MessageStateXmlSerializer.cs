using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Extension methods for deserializing <see cref="MessageState"/> enums from XML.
/// </summary>
public static class MessageStateXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="MessageState"/> enum value from the text content of an <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState GetMessageStateFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<MessageState>();

    /// <summary>
    /// Gets a <see cref="MessageState"/> enum value from a child element's text content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState GetMessageStateFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get a <see cref="MessageState"/> enum value from a child element's text content.
    /// Returns <c>null</c> if the element is missing or contains an invalid string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState? TryGetMessageStateFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets an array of <see cref="MessageState"/> enum values from a child element's text content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageState> GetMessageStateArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get an array of <see cref="MessageState"/> enum values from a child element's text content.
    /// Returns <c>null</c> if the element is missing or contains an empty value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageState> TryGetMessageStateArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="MessageState"/> enum value from an attribute of the current element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState GetMessageStateFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get a <see cref="MessageState"/> enum value from an attribute of the current element.
    /// Returns <c>null</c> if the attribute is missing or contains an invalid string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageState? TryGetMessageStateFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets an array of <see cref="MessageState"/> enum values from an attribute of the current element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageState> GetMessageStateArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get an array of <see cref="MessageState"/> enum values from an attribute of the current element.
    /// Returns <c>null</c> if the attribute is missing or contains an empty value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageState> TryGetMessageStateArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<MessageState>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
