namespace Torrinix.Actors.Devices.Requests;

using System.Xml;
using System.Buffers;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Immutable;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;

#nullable enable

#pragma warning disable 112, 219
/// <summary>
/// XML readers for DeviceEchoNotificationMessage. A null prefix falls back to "ns", and a null
/// nsmgr becomes a manager built from the element that maps "ns" to the smart energy profile
/// namespace. The resolved values are passed to each per-item lambda, so array elements reuse one
/// prefix and one manager. If a caller supplies a prefix without a matching nsmgr, that prefix must
/// already be bound in the manager, or child lookups will not resolve. The TryGet forms return null
/// when no element is found; the Get forms leave that case to the shared helpers.
/// </summary>
public static class DeviceEchoNotificationMessageXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/> from the specified <see cref="System.Xml"/>.
    /// </summary>
    /// <param name="xmlElement">The xmlElement.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage GetDeviceEchoNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return new global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage GetDeviceEchoNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetDeviceEchoNotificationMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage? TryGetDeviceEchoNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetDeviceEchoNotificationMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage> GetDeviceEchoNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetDeviceEchoNotificationMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.DeviceEchoNotificationMessage>? TryGetDeviceEchoNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetDeviceEchoNotificationMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }
}
#pragma warning restore 219, 112

#nullable restore
