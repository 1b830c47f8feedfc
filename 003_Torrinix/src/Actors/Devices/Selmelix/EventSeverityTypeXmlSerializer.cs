using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines extension methods for Xml Serialization for the <see cref="EventSeverityType"/> values.
/// </summary>
public static class EventSeverityTypeXmlSerializer
{
    /// <summary>
    /// Gets a value of type <see cref="EventSeverityType"/> from the given Xml element.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType"/> is to be retrieved.</param>
    /// <returns>The <see cref="EventSeverityType"/> value retrieved from the <paramref name="element"/>.</returns>
    /// <exception cref="ArgumentOutOfRangeException">If the value was null, empty or not recognized.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType GetEventSeverityTypeFromElement(this XmlElement element) =>
        element.GetStringEnumFromElement<EventSeverityType>();

    /// <summary>
    /// Gets a value of type <see cref="EventSeverityType"/> from a container element with the given property name.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType"/> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element"/>.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>The <see cref="EventSeverityType"/> value retrieved from the <paramref name="element"/>.</returns>
    /// <exception cref="ArgumentOutOfRangeException">If the value was null, empty or not recognized.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType GetEventSeverityTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromElement<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Attempts to get a value of type <see cref="EventSeverityType"/> from a container element with the given property name. If the property is not found,
    /// <see langword="null"/> is returned.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType"/> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element"/>.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>The <see cref="EventSeverityType"/> value retrieved from the <paramref name="element"/>, if the required property was found; otherwise, returns <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType? TryGetEventSeverityTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromElement<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Attempts to get a list value of type <see cref="EventSeverityType"/> from a container element with the given property name. If the property is not found,
    /// an empty list is returned.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType"/> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element"/>.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>The <see cref="EventSeverityType"/> value retrieved from the <paramref name="element"/>, if the required property was found; otherwise, returns an empty array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventSeverityType> GetEventSeverityTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromElement<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Attempts to get a value of type <see cref="EventSeverityType"/> from a container element with the given property name. If the property is not found,
    /// an empty array is returned.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType"/> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element"/>.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>The <see cref="EventSeverityType"/> value retrieved from the <paramref name="element"/>, if the required property was found; otherwise, returns an empty list.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventSeverityType> TryGetEventSeverityTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromElement<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a value of type <see cref="EventSeverityType" /> from an attribute of container element with the given property name.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType" /> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element" />.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>The <see cref="EventSeverityType" /> value retrieved from the attribute of <paramref name="element" />.</returns>
    /// <exception cref="ArgumentOutOfRangeException">If the attribute was null, empty or not recognized.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType GetEventSeverityTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromAttribute<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get a value of type <see cref="EventSeverityType"/> from an attribute of container element with the given property name.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType" /> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element" />.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>The <see cref="EventSeverityType"/> value retrieved from the attribute of <paramref name="element"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventSeverityType? TryGetEventSeverityTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromAttribute<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets an array of type <see cref="EventSeverityType"/> from an attribute of container element with the given property name.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType" /> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element" />.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>An array of <see cref="EventSeverityType"/> values retrieved from the attribute of <paramref name="element"/>.</returns>
    /// <exception cref="ArgumentOutOfRangeException">If the attribute was null, empty or not recognized.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventSeverityType> GetEventSeverityTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromAttribute<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get an array of type <see cref="EventSeverityType"/> from an attribute of container element with the given property name.
    /// </summary>
    /// <param name="element">The Xml element from which the <see cref="EventSeverityType" /> is to be retrieved.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="element" />.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XmlNamespaceManager for the <paramref name="element"/>.</param>
    /// <returns>An array of <see cref="EventSeverityType"/> values retrieved from the attribute of <paramref name="element"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventSeverityType> TryGetEventSeverityTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromAttribute<EventSeverityType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
