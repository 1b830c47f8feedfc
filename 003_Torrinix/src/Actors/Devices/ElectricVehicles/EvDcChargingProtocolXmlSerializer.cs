using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Provides deserialization utility for mapping <see cref="XmlElement"/>s to <see cref="EvDcChargingProtocol"/> instances.
/// </summary>
public static class EvDcChargingProtocolXmlSerializer
{
    /// <summary>
    /// Deserializes an XmlElement into an instance of <see cref="EvDcChargingProtocol"/> from the current XmlElement.
    /// </summary>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> or throws if instance does not match expected type.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol GetEvDcChargingProtocolFromElement(this XmlElement element) => element.GetStringEnumFromElement<EvDcChargingProtocol>();

    /// <summary>
    /// Safely deserializes a XmlElement into an instance of <see cref="EvDcChargingProtocol"/> from
    /// the specified property of the current XmlElement.
    /// </summary>
    /// <param name="propertyName">
    /// The XML element name whose value represents a <see cref="EvDcChargingProtocol"/> string.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> derived from the specified property or throws if the property is absent or not the expected type.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol GetEvDcChargingProtocolFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Safely deserializes a property value of the current XmlElement into an instance
    /// of <see cref="EvDcChargingProtocol"/> from the specified XmlElement.
    /// </summary>
    /// <param name="propertyName">
    /// The XML element name whose value represents a <see cref="EvDcChargingProtocol"/> string.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> derived from the specified property
    /// when the specified property exists; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol? TryGetEvDcChargingProtocolFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Deserializes a property value of the current XmlElement into a <see cref="IReadOnlyList{T}"/> of <see cref="EvDcChargingProtocol"/> instances
    /// from the specified XmlElement.
    /// </summary>
    /// <param name="propertyName">
    /// The XML element name whose value holds <see cref="EvDcChargingProtocol"/> strings.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="EvDcChargingProtocol"/> instances.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvDcChargingProtocol> GetEvDcChargingProtocolArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Safely deserializes the value of a property
    /// of the current XmlElement into a <see cref="IReadOnlyList{T}"/> of <see cref="EvDcChargingProtocol"/> instances
    /// if the specified property exists.
    /// </summary>
    /// <param name="propertyName">
    /// The XML element name whose value holds <see cref="EvDcChargingProtocol"/> strings.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="EvDcChargingProtocol"/> instances when
    /// the specified property exists; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvDcChargingProtocol>? TryGetEvDcChargingProtocolArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Deserializes an XML attribute into an instance of <see cref="EvDcChargingProtocol"/>.
    /// </summary>
    /// <param name="propertyName">
    /// The XML attribute name whose value represents a <see cref="EvDcChargingProtocol"/> node.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> derived from the specified property or throws if the property is absent or not the expected type.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol GetEvDcChargingProtocolFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Deserializes an XML attribute into an instance of <see cref="EvDcChargingProtocol"/>.
    /// </summary>
    /// <param name="propertyName">
    /// The XML attribute name whose value represents a <see cref="EvDcChargingProtocol"/> node.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// An instance of <see cref="EvDcChargingProtocol"/> derived from the specified property
    /// when the specified property exists; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvDcChargingProtocol? TryGetEvDcChargingProtocolFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Deserializes an XML attribute into an instance of <see cref="IReadOnlyList{T}"/> of <see cref="EvDcChargingProtocol"/>
    /// </summary>
    /// <param name="propertyName">
    /// The XML attribute name whose value represents a <see cref="EvDcChargingProtocol"/> node.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="EvDcChargingProtocol"/> instances.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvDcChargingProtocol> GetEvDcChargingProtocolArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Safely deserializes an XML attribute into an instance of <see cref="IReadOnlyList{T}"/> of <see cref="EvDcChargingProtocol"/>
    /// instances if the specified property exists.
    /// </summary>
    /// <param name="propertyName">
    /// The XML attribute name whose value represents a <see cref="EvDcChargingProtocol"/> node.
    /// </param>
    /// <param name="defaultPrefix">
    /// The prefix of the namespace; "ns" when <see langword="null"/>.
    /// </param>
    /// <param name="nsmgr">
    /// The manager for XML serialization namespaces.
    /// </param>
    /// <returns>
    /// A read-only list of <see cref="EvDcChargingProtocol"/> instances when
    /// the specified property exists and the XmlAttribute has a value; otherwise <see langword="null"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvDcChargingProtocol>? TryGetEvDcChargingProtocolArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<EvDcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
