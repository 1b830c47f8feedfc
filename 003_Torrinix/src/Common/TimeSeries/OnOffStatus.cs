/*
 * Extension methods that read OnOffStatus enum values from JSON elements and from XML elements or
 * attributes, each forwarding to the matching generic enum helper with OnOffStatus as the type
 * argument. The XML methods that take a prefix replace a null defaultPrefix with "ns" before the
 * lookup, so when no other prefix is given, the namespace manager passed in has to map "ns". The
 * Get, Try, single and array forms follow the same pattern as the DataPoint JSON readers.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.TimeSeries;
public static class OnOffStatusJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus GetOnOffStatus(this JsonElement element)
    {
        // Reads the element itself as the enum value, not a property inside it.
        return element.GetEnum<OnOffStatus>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus GetOnOffStatus(this JsonElement element, string propertyName)
    {
        return element.GetEnum<OnOffStatus>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus? TryGetOnOffStatus(this JsonElement element, string propertyName)
    {
        // Returns a nullable value from the Try helper, unlike the Get form above, which returns a
        // plain OnOffStatus.
        return element.TryGetEnum<OnOffStatus>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OnOffStatus> GetOnOffStatusArray(this JsonElement element)
    {
        return element.GetEnumArray<OnOffStatus>()!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OnOffStatus> GetOnOffStatusArray(this JsonElement element, string propertyName)
    {
        return element.GetEnumArray<OnOffStatus>(propertyName)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OnOffStatus> TryGetOnOffStatusArray(this JsonElement element, string propertyName)
    {
        return element.TryGetEnumArray<OnOffStatus>(propertyName)!;
    }
}

/// <summary>
/// The FromElement methods look in child elements and the FromAttribute methods look in attributes
/// of the given element, each addressed by name and prefix through nsmgr.
/// </summary>
public static class OnOffStatusXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus GetOnOffStatusFromElement(this XmlElement element)
    {
        // Takes no name or prefix, so the "ns" fallback does not apply and the element's own
        // content is read.
        return element.GetEnumFromElement<OnOffStatus>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus GetOnOffStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // For example, a null defaultPrefix with the name "status" is looked up under the "ns"
        // prefix.
        return element.GetEnumFromElement<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus? TryGetOnOffStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumFromElement<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OnOffStatus> GetOnOffStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromElement<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OnOffStatus> TryGetOnOffStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The array forms keep the same "ns" fallback as the single-value forms.
        return element.TryGetEnumArrayFromElement<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus GetOnOffStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Attribute lookups take the same "ns" fallback as element lookups, so callers switching
        // between the two need no prefix changes.
        return element.GetEnumFromAttribute<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OnOffStatus? TryGetOnOffStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumFromAttribute<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OnOffStatus> GetOnOffStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetEnumArrayFromAttribute<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OnOffStatus> TryGetOnOffStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetEnumArrayFromAttribute<OnOffStatus>(propertyName, defaultPrefix ?? "ns", nsmgr)!;
    }
}
