using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Extension methods for deserializing <see cref="TriggerReason"/> enums from XML.
/// </summary>
public static class TriggerReasonXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="TriggerReason"/> enum value from the text content of an <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason GetTriggerReasonFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<TriggerReason>();

    /// <summary>
    /// Gets a <see cref="TriggerReason"/> enum value from a child element's text content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason GetTriggerReasonFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get a <see cref="TriggerReason"/> enum value from a child element's text content.
    /// Returns <c>null</c> if the element is missing or contains an invalid string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason? TryGetTriggerReasonFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets an array of <see cref="TriggerReason"/> enum values from a child element's text content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerReason> GetTriggerReasonArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get an array of <see cref="TriggerReason"/> enum values from a child element's text content.
    /// Returns <c>null</c> if the element is missing or contains an empty value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerReason> TryGetTriggerReasonArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="TriggerReason"/> enum value from an attribute of the current element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason GetTriggerReasonFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get a <see cref="TriggerReason"/> enum value from an attribute of the current element.
    /// Returns <c>null</c> if the attribute is missing or contains an invalid string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TriggerReason? TryGetTriggerReasonFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets an array of <see cref="TriggerReason"/> enum values from an attribute of the current element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerReason> GetTriggerReasonArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get an array of <see cref="TriggerReason"/> enum values from an attribute of the current element.
    /// Returns <c>null</c> if the attribute is missing or contains an empty value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerReason> TryGetTriggerReasonArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<TriggerReason>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
