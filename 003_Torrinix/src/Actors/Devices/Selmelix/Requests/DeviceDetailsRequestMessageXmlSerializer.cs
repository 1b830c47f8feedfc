/*
 * XML-side extension methods that read DeviceDetailsRequestMessage from an XmlElement, a named
 * child, or a list of children. Before delegating, each method substitutes "ns" for a null prefix
 * and the element's DefaultNamespaceManager for a null manager. Every path ends in the
 * single-element overload, which calls the internal constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class DeviceDetailsRequestMessageXmlSerializer
{
    /// <summary>
    /// Defaults are resolved with ??, so an explicit empty prefix is kept as it is; only null falls
    /// back to "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequestMessage GetDeviceDetailsRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        new DeviceDetailsRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequestMessage GetDeviceDetailsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceDetailsRequestMessageFromElement);

    /// <summary>
    /// Mirrors the required lookup but goes through TryGetObjectFromElement. The factory and the
    /// resolved defaults are identical.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequestMessage TryGetDeviceDetailsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceDetailsRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequestMessage> GetDeviceDetailsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceDetailsRequestMessageFromElement);

    /// <summary>
    /// The prefix and manager are resolved once and shared across every entry the helper builds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequestMessage> TryGetDeviceDetailsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeviceDetailsRequestMessageFromElement);
}
