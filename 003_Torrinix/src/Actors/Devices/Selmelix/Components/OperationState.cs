/*
 * Extension methods map JSON values and XML element or attribute text onto the OperationState
 * enum. Each method delegates to a generic string-enum helper instantiated for OperationState.
 * There are single, nullable and list forms. Unlike HomeEnergyMonitorXmlSerializer, the XML
 * methods do not build a namespace manager, so callers must supply one.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Each method forwards to the matching Torrinix.Text.Json string-enum helper, with OperationState
/// as the type argument.
/// </summary>
public static class OperationStateJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState GetOperationState(this JsonElement element)
    {
        // No property name is given, so the value is read from the element passed in rather than
        // from a named property.
        return element.GetStringEnum<OperationState>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState GetOperationState(this JsonElement element, string propertyName)
    {
        return element.GetStringEnum<OperationState>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState? TryGetOperationState(this JsonElement element, string propertyName)
    {
        // Returns OperationState? instead of OperationState, unlike the GetOperationState overload
        // that takes a property name.
        return element.TryGetStringEnum<OperationState>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationState> GetOperationStateArray(this JsonElement element)
    {
        return element.GetStringEnumArray<OperationState>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationState> GetOperationStateArray(this JsonElement element, string propertyName)
    {
        return element.GetStringEnumArray<OperationState>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationState> TryGetOperationStateArray(this JsonElement element, string propertyName)
    {
        return element.TryGetStringEnumArray<OperationState>(propertyName);
    }
}

/// <summary>
/// These methods cover child elements and attributes in single, nullable and list forms.
/// defaultPrefix is declared non-nullable but is still coalesced to "ns". nsmgr is passed on
/// unchanged, so it must bind whichever prefix ends up being used.
/// </summary>
public static class OperationStateXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState GetOperationStateFromElement(this XmlElement element)
    {
        // Takes no name, prefix or manager, so it works on the given element itself rather than on
        // a named child.
        return element.GetStringEnumFromElement<OperationState>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState GetOperationStateFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // If null reaches defaultPrefix despite its annotation, the lookup uses "ns", which must
        // then be bound in nsmgr.
        return element.GetStringEnumFromElement<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState? TryGetOperationStateFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromElement<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationState> GetOperationStateArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromElement<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationState> TryGetOperationStateArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromElement<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState GetOperationStateFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Reads from an attribute named propertyName on the element instead of a child element,
        // with the same prefix fallback as the element forms.
        return element.GetStringEnumFromAttribute<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationState? TryGetOperationStateFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationState> GetOperationStateArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromAttribute<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationState> TryGetOperationStateArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The nullable-free list result matches TryGetOperationStateArrayFromElement above. Only
        // the source differs: attribute rather than child element.
        return element.TryGetStringEnumArrayFromAttribute<OperationState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
