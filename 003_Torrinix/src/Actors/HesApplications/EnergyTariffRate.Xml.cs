using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Each overload falls back to the prefix "ns" and to the element's default namespace manager when
/// none is passed, so callers may omit both. A caller-supplied manager is used as given, and its
/// prefix must match defaultPrefix or the lookups will find nothing. The first overload reads the
/// element itself; the others search for a named child and reuse the first overload as the
/// per-element reader.
/// </summary>
public static class EnergyTariffRateXmlSerializer
{
    /// <summary>
    /// Deserializes from the IEEE XML which the containing element seems to be
    /// </summary>
    /// <param name="xmlElement">element containing the deserialization target - IMPORTANT - the element itself is identified by its <See cref="XmlNode.Name"/>.</param>
    /// <param name="defaultPrefix">string XML element prefix</param>
    /// <param name="nsmgr">XML namespace manager (default will use <paramref name="defaultPrefix"/> and "urn:ieee:std:2030.5:ns")</param>
    /// <returns>Initiated object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyTariffRate GetEnergyTariffRateFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new EnergyTariffRate(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Deserializes from the IEEE XML by searching for the element with specified name
    /// </summary>
    /// <param name="xmlElement">Parent element (will not check for <See cref="XmlNode.Name"/>)</param>
    /// <param name="propertyName">Child tag name</param>
    /// <param name="defaultPrefix">string XML element prefix</param>
    /// <param name="nsmgr">XML namespace manager (default will use <paramref name="defaultPrefix"/> and "urn:ieee:std:2030.5:ns")</param>
    /// <returns>Initiated object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyTariffRate GetEnergyTariffRateFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetEnergyTariffRateFromElement);

    /// <summary>
    /// Tries to deserialize from the IEEE XML by searching for the element with specified name
    /// </summary>
    /// <param name="xmlElement">Parent element (will not check for <See cref="XmlNode.Name"/>)</param>
    /// <param name="propertyName">Child tag name</param>
    /// <param name="defaultPrefix">string XML element prefix</param>
    /// <param name="nsmgr">XML namespace manager (default will use <paramref name="defaultPrefix"/> and "urn:ieee:std:2030.5:ns")</param>
    /// <returns>Initiated object (or null if element is missing)</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyTariffRate? TryGetEnergyTariffRateFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetEnergyTariffRateFromElement);


    /// <summary>
    /// Deserializes from the IEEE XML by searching for the element with specified name
    /// </summary>
    /// <param name="xmlElement">Parent element (will not check for <See cref="XmlNode.Name"/>)</param>
    /// <param name="propertyName">Child tag name</param>
    /// <param name="defaultPrefix">string XML element prefix</param>
    /// <param name="nsmgr">XML namespace manager (default will use <paramref name="defaultPrefix"/> and "urn:ieee:std:2030.5:ns")</param>
    /// <returns>Initiated object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyTariffRate> GetEnergyTariffRateArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetEnergyTariffRateFromElement);

    /// <summary>
    /// Tries to deserialize from the IEEE XML by searching for the element with specified name
    /// </summary>
    /// <param name="xmlElement">Parent element (will not check for <See cref="XmlNode.Name"/>)</param>
    /// <param name="propertyName">Child tag name</param>
    /// <param name="defaultPrefix">string XML element prefix</param>
    /// <param name="nsmgr">XML namespace manager (default will use <paramref name="defaultPrefix"/> and "urn:ieee:std:2030.5:ns")</param>
    /// <returns>Initiated object (or null if element is missing)</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnergyTariffRate> TryGetEnergyTariffRateArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetEnergyTariffRateFromElement);

}
