/*
 * Exposes the internal XML constructor of DERAvailability as XmlElement extension methods. Each
 * method fills in missing arguments the same way: defaultPrefix falls back to "ns", and nsmgr
 * falls back to a manager built from the element for the 2030.5 namespace, so reading uses the
 * same namespace that ToXmlAsync writes. The first overload parses the element itself. The others
 * pass that overload to generic helpers that find a named child or an array of children, and the
 * Try forms return a nullable result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.SolarPanels;

public static class DERAvailabilityXmlSerializer
{
    /// <summary>
    /// Parses xmlElement itself as a DERAvailability; the propertyName overloads use this method as
    /// their per-element parser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERAvailability GetDERAvailabilityFromElement(this XmlElement xmlElement, string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) 
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The manager is built once from the outer element and handed to the helper, so every child
    /// parsed through this call shares it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERAvailability GetDERAvailabilityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERAvailabilityFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERAvailability? TryGetDERAvailabilityFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERAvailabilityFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERAvailability> GetDERAvailabilityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERAvailabilityFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERAvailability>? TryGetDERAvailabilityArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDERAvailabilityFromElement);    
}
