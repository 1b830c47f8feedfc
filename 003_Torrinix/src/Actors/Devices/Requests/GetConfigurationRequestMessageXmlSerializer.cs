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
/// Extension methods that read GetConfigurationRequestMessage from XML. When defaultPrefix is null
/// it becomes "ns", and when nsmgr is null a new manager is built from the element that maps "ns"
/// to the smart energy profile namespace. The defaults are resolved once here and then passed into
/// each per-item lambda, so array items share one prefix and one manager instead of building a new
/// one per item. A caller that passes its own nsmgr must bind the chosen prefix to the namespace
/// the document uses, or lookups of child elements will not match. The TryGet forms return null
/// when the helper finds nothing; the Get forms leave that case to the helper.
/// </summary>
public static class GetConfigurationRequestMessageXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/> from the specified <see cref="System.Xml"/>.
    /// </summary>
    /// <param name="xmlElement">The xmlElement.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage GetGetConfigurationRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return new global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage GetGetConfigurationRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetGetConfigurationRequestMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }

    /// <summary>
    /// Gets a <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage? TryGetGetConfigurationRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetGetConfigurationRequestMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage> GetGetConfigurationRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetGetConfigurationRequestMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }

    /// <summary>
    /// Gets an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> from the specified child <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The element.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/>.</returns>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Requests.GetConfigurationRequestMessage>? TryGetGetConfigurationRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) { return System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => GetGetConfigurationRequestMessageFromElement(xmlElement, defaultPrefix, nsmgr)); }
}
#pragma warning restore 219, 112

#nullable restore
