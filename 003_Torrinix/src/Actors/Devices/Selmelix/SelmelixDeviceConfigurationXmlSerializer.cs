using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension readers that build SelmelixDeviceConfiguration values from XML elements, single or as
/// arrays.
/// </summary>
public static class SelmelixDeviceConfigurationXmlSerializer
{
    /// <summary>
    /// A null prefix falls back to "ns" and a null manager to the
    /// element's default namespace manager, so callers may pass neither.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceConfiguration GetSelmelixDeviceConfigurationFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceConfiguration GetSelmelixDeviceConfigurationFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceConfigurationFromElement);

    /// <summary>
    /// Same defaults as the insisting variant; returns null instead of a value when the named child
    /// is not read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceConfiguration? TryGetSelmelixDeviceConfigurationFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceConfigurationFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceConfiguration> GetSelmelixDeviceConfigurationArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceConfigurationFromElement);


    /// <summary>
    /// Each child is built by GetSelmelixDeviceConfigurationFromElement with the same prefix and
    /// manager passed down.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceConfiguration>? TryGetSelmelixDeviceConfigurationArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDeviceConfigurationFromElement);
}
