/*
 * Holds one optional name and moves it between JSON, XML elements and writers. Reading goes
 * through the internal constructors: the JSON extension class passes the JsonElement constructor
 * as the per-object factory to generic single-object and array helpers, and the XML extension
 * class does the same with the XmlElement constructor. When callers give no prefix or namespace
 * manager, the XML readers fall back to prefix "ns" bound to "urn:ieee:std:2030.5:ns". ToXmlAsync
 * writes in a fixed order: the start element, then attributes, then child elements, then the end
 * element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using System.Xml;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Time = System.DateTime;
using DateTime = System.DateTime;
using TimeSpan = System.TimeSpan;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Uses the same namespace URI that ToXmlAsync writes and that the XML readers map to "ns" by
/// default.
/// </summary>
[XmlType("DeviceDetailsRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record DeviceDetailsRequest : IDeviceDetailsRequest
{
    public DeviceDetailsRequest(string? name = null)
    {
        this.Name = name;
    }

    internal DeviceDetailsRequest(JsonElement json)
    {
        this.Name = json.TryGetString("name");
    }

    /// <summary>
    /// The prefix must be one that nsmgr maps, or the "name" lookup cannot resolve it; the XML
    /// extension methods pass "ns" together with a manager that binds it.
    /// </summary>
    internal DeviceDetailsRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string? Name { get; init; }

    /// <summary>
    /// Writes only the "name" property and opens no object, so the caller must already have a JSON
    /// object open on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("name", this.Name);
    }

    /// <summary>
    /// The order matters because an XmlWriter accepts attributes only right after a start element;
    /// writing any child before the attributes step would leave no place for attributes.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose the prefix for this namespace, or declare it as the
        // default namespace when none is in scope.
        await writer.WriteStartElementAsync(null, "DeviceDetailsRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The record has no XML attributes, so this returns an already completed ValueTask. Keeping it
    /// as its own step preserves the start, attributes, elements, end sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("name", null, null, this.Name).ConfigureAwait(false);
    }
}

/// <summary>
/// Each method forwards to a generic helper and supplies the one-argument GetDeviceDetailsRequest
/// as the factory for each object it finds.
/// </summary>
public static class DeviceDetailsRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequest GetDeviceDetailsRequest(this JsonElement element)
    {
        return new DeviceDetailsRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequest? GetDeviceDetailsRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject<DeviceDetailsRequest>(propertyName, GetDeviceDetailsRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequest? TryGetDeviceDetailsRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject<DeviceDetailsRequest>(propertyName, GetDeviceDetailsRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequest> GetDeviceDetailsRequestArray(this JsonElement element)
    {
        return element.GetObjectArray<DeviceDetailsRequest>(GetDeviceDetailsRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequest> GetDeviceDetailsRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray<DeviceDetailsRequest>(propertyName, GetDeviceDetailsRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequest>? TryGetDeviceDetailsRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray<DeviceDetailsRequest>(propertyName, GetDeviceDetailsRequest);
    }
}

/// <summary>
/// Each method fills a null prefix with "ns" and a null manager with one built for xmlElement that
/// maps "ns" to the 2030.5 namespace. The two defaults are applied separately, so a caller who
/// passes its own manager but no prefix gets "ns", and that manager must map it.
/// </summary>
public static class DeviceDetailsRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequest GetDeviceDetailsRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The default manager is built per call from this element, so parsing many elements
        // without passing nsmgr builds one manager for each.
        return new DeviceDetailsRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequest GetDeviceDetailsRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement<DeviceDetailsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceDetailsRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsRequest? TryGetDeviceDetailsRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement<DeviceDetailsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceDetailsRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequest> GetDeviceDetailsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement<DeviceDetailsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceDetailsRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsRequest>? TryGetDeviceDetailsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement<DeviceDetailsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetDeviceDetailsRequestFromElement);
    }
}
