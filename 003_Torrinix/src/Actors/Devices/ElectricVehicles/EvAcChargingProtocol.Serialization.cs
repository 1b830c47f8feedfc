using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// EvAcChargingProtocol Json class factory functions with EnumSerializer support.
/// </summary>
public static class EvAcChargingProtocolJsonSerializer
{
    /// <summary>Get an EvAcChargingProtocol enumeration instance from a JSON element containing a string value <see cref="EvAcChargingProtocol"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol GetEvAcChargingProtocol(this System.Text.Json.JsonElement element)
    {
        // The element must hold the enum as a JSON string, not its numeric value.
        return element.GetStringEnum<EvAcChargingProtocol>();
    }

    /// <summary>Get an EvAcChargingProtocol enumeration instance from a JSON property containing a string value <see cref="EvAcChargingProtocol"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol GetEvAcChargingProtocol(this System.Text.Json.JsonElement element, string propertyName)
    {
        // This form is for a property that must be present; use the Try form when it may be
        // absent.
        return element.GetStringEnum<EvAcChargingProtocol>(propertyName);
    }

    /// <summary>Try to get an EvAcChargingProtocol enumeration instance from a JSON property containing a string value <see cref="EvAcChargingProtocol"/>. Returns null if not found.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol? TryGetEvAcChargingProtocol(this System.Text.Json.JsonElement element, string propertyName)
    {
        // A missing property yields null instead of a default enum value, which would hide the
        // first member.
        return element.TryGetStringEnum<EvAcChargingProtocol>(propertyName);
    }

    /// <summary>Get an array of EvAcChargingProtocol enumeration instances a directly from a JSON element as an <see cref="IReadOnlyList{T}"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvAcChargingProtocol> GetEvAcChargingProtocolArray(this System.Text.Json.JsonElement element)
    {
        // Every array item must be a string naming an enum member.
        return element.GetStringEnumArray<EvAcChargingProtocol>();
    }

    /// <summary>Get an array of EvAcChargingProtocol enumeration instances from a named property in a <see cref="System.Text.Json.JsonElement"/> as an <see cref="IReadOnlyList{T}"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvAcChargingProtocol> GetEvAcChargingProtocolArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Items are converted in array order and duplicates are kept.
        return element.GetStringEnumArray<EvAcChargingProtocol>(propertyName);
    }

    /// <summary>Try to get an array of EvAcChargingProtocol enumeration instances from a named property in a <see cref="System.Text.Json.JsonElement"/> as an <see cref="IReadOnlyList{T}"/>.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvAcChargingProtocol> TryGetEvAcChargingProtocolArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Unlike the Try object array in the other serializers, the declared return type here is
        // not nullable.
        return element.TryGetStringEnumArray<EvAcChargingProtocol>(propertyName);
    }
}

/// <summary>
/// EvAcChargingProtocol Xml class factory functions with EnumSerializer support.
/// </summary>
public static class EvAcChargingProtocolXmlSerializer
{
    #region General Functions

    /// <summary>
    /// Get an EvAcChargingProtocol from an <see cref="System.Xml.XmlElement"/>. You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol GetEvAcChargingProtocolFromElement(this System.Xml.XmlElement element)
    {
        // With no property name, the element's own text content is read as the enum value.
        return element.GetStringEnumFromElement<EvAcChargingProtocol>();
    }

    /// <summary>
    /// Get an EvAcChargingProtocol from a named property on an <see cref="System.Xml.XmlElement"/>. You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol GetEvAcChargingProtocolFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // A null prefix falls back to "ns", but the namespace manager is passed through as given,
        // so the caller must bind that prefix.
        return element.GetStringEnumFromElement<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Try to get an EvAcChargingProtocol from a named property on an <see cref="System.Xml.XmlElement"/>. You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol? TryGetEvAcChargingProtocolFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // Like the required form, but yields null when the child is absent.
        return element.TryGetStringEnumFromElement<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Get an array of EvAcChargingProtocol from a named property on an <see cref="System.Xml.XmlElement"/> as an <see cref="IReadOnlyList{T}"/>.
    /// You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvAcChargingProtocol> GetEvAcChargingProtocolArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // Items are read with one shared prefix and manager.
        return element.GetStringEnumArrayFromElement<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Try to get an array of EvAcChargingProtocol from a named property on an <see cref="System.Xml.XmlElement"/> as an <see cref="IReadOnlyList{T}"/>.
    /// You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvAcChargingProtocol> TryGetEvAcChargingProtocolArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // The declared return type is not nullable, even though this is the Try form.
        return element.TryGetStringEnumArrayFromElement<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    #endregion  

    #region Attributes

    /// <summary>
    /// Get an EvAcChargingProtocol from a named attribute on an <see cref="System.Xml.XmlElement"/>. You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol GetEvAcChargingProtocolFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // Attribute forms read the value from an attribute on the element, not from a child
        // element.
        return element.GetStringEnumFromAttribute<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Try to get an EvAcChargingProtocol from a named attribute on an <see cref="System.Xml.XmlElement"/>. You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EvAcChargingProtocol? TryGetEvAcChargingProtocolFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // An absent attribute yields null.
        return element.TryGetStringEnumFromAttribute<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Get an array of EvAcChargingProtocol from a named attribute on an <see cref="System.Xml.XmlElement"/> as an <see cref="IReadOnlyList{T}"/>.
    /// You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvAcChargingProtocol> GetEvAcChargingProtocolArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // The attribute value holds a list of enum names, returned in the order they appear.
        return element.GetStringEnumArrayFromAttribute<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Try to get an array of EvAcChargingProtocol from a named attribute on an <see cref="System.Xml.XmlElement"/> as an <see cref="IReadOnlyList{T}"/>.
    /// You can specify a custom defaultPrefix or namespaceManager if needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EvAcChargingProtocol> TryGetEvAcChargingProtocolArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // As in the JSON Try array form, the return type is not nullable.
        return element.TryGetStringEnumArrayFromAttribute<EvAcChargingProtocol>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    #endregion
}
