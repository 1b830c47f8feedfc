/*
 * Provides XmlElement extension methods that build DERDeviceInformation objects, following the
 * same pattern as DERAvailabilityXmlSerializer. Missing arguments fall back to the prefix "ns" and
 * to a manager built from the element for the IEEE 2030.5 namespace. The first overload calls the
 * DERDeviceInformation constructor that takes an element, a prefix and a namespace manager. The
 * propertyName overloads pass that first overload to generic helpers that find a named child or an
 * array of children, and the Try forms return a nullable result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.SolarPanels;

public static class DERDeviceInformationXmlSerializer
{
    /// <summary>
    /// Parses xmlElement itself; the prefix and manager chosen here are passed to the
    /// DERDeviceInformation constructor unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERDeviceInformation GetDERDeviceInformationFromElement(this XmlElement xmlElement, string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) 
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERDeviceInformation GetDERDeviceInformationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERDeviceInformationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERDeviceInformation? TryGetDERDeviceInformationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERDeviceInformationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERDeviceInformation> GetDERDeviceInformationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERDeviceInformationFromElement);
    
    /// <summary>
    /// Uses the same fallbacks as the other overloads, but its result is nullable, unlike
    /// GetDERDeviceInformationArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERDeviceInformation>? TryGetDERDeviceInformationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERDeviceInformationFromElement);    
}
