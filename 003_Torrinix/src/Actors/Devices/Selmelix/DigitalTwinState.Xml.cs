/*
 * Extension methods that build DigitalTwinState from an XmlElement, mirroring the JSON readers.
 * Each overload first replaces a null prefix with "ns". It replaces a null namespace manager with
 * one made from the element for "ns" and the IEEE 2030.5 namespace. It then either calls the
 * internal XML constructor directly, or passes the element-level overload as the allocator to a
 * shared helper that finds the named child or children.
 */
#pragma warning disable 1573, 162

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Actors.Devices.Selmelix;

public static class DigitalTwinStateXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinState GetDigitalTwinStateFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        // Only null arguments are replaced. A prefix or manager that the caller passes goes
        // unchanged to every child lookup in the constructor.
        return new DigitalTwinState(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinState GetDigitalTwinStateFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        // The defaults are resolved here, before the call, so the helper receives a non-null
        // prefix and manager along with the allocator.
        return xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetDigitalTwinStateFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DigitalTwinState TryGetDigitalTwinStateFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetDigitalTwinStateFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinState> GetDigitalTwinStateArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        // Same pattern as the single-object form, but through the array helpers. The Try variant
        // below differs only in which helper it calls.
        return xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetDigitalTwinStateFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DigitalTwinState> TryGetDigitalTwinStateArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetDigitalTwinStateFromElement);
    }
}
#nullable disable
