/*
 * Holds one device Guid as a request and converts it to and from JSON and XML. Reading goes
 * through the internal constructors. The static extension classes below reach them from a
 * JsonElement or XmlElement, either directly, through a named property, or for an array. Writing
 * goes through ToJson or ToXmlAsync. Both formats use the name "deviceId", so the constructors,
 * the writers and the attributes on DeviceId must keep using the same name. When the caller gives
 * no prefix or namespace manager, XML reading uses the prefix "ns" bound to the IEEE 2030.5
 * namespace URI.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

/// <summary>
/// The XmlType namespace is the same URI that ToXmlAsync writes and that the XML readers below use
/// by default.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSelmelixDeviceRequest")]
public sealed record AddSelmelixDeviceRequest : IAddSelmelixDeviceRequest
{
    /// <summary>
    /// No check is made on the value, so Guid.Empty is stored as given.
    /// </summary>
    public AddSelmelixDeviceRequest(Guid deviceId)
    {
        DeviceId = deviceId;
    }

    /// <summary>
    /// Reads the Guid from the "deviceId" property. GetAddSelmelixDeviceRequest calls this
    /// constructor, and the JSON extension methods pass that method to their helpers as the
    /// converter for each object.
    /// </summary>
    internal AddSelmelixDeviceRequest(JsonElement json)
    {
        DeviceId = json.GetGuid("deviceId");
    }

    /// <summary>
    /// Reads the Guid from the "deviceId" child element. The XML extension methods replace a null
    /// prefix or manager before calling this, so on that path neither argument is null.
    /// </summary>
    internal AddSelmelixDeviceRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the deviceId property and no enclosing object, so the caller must open and close
    /// the object around it.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("deviceId", DeviceId);
    }

    /// <summary>
    /// Writes a complete element in the 2030.5 namespace. The prefix is null, so the XmlWriter
    /// decides how to qualify the name.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddSelmelixDeviceRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, because XmlWriter accepts attributes only
        // directly after a start tag. Swapping these two calls would fail once the type has any
        // attributes.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes, so this returns a completed task. ToXmlAsync still calls it
    /// to keep the attributes-then-elements order.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;
    /// <summary>
    /// Writes only the children, without the enclosing start and end tags, so an outer writer can
    /// nest this content inside its own element.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
    }

    /// <summary>
    /// The constructors, ToJson and WriteXmlElementsAsync read and write the literal "deviceId"
    /// themselves and do not use these attributes. A rename must change every one of those places.
    /// </summary>
    [JsonPropertyName("deviceId")]
    [XmlElement("deviceId")]
    public Guid DeviceId { get; init; }
}

/// <summary>
/// Turns a JSON object, a named property, or an array into AddSelmelixDeviceRequest values. Each
/// overload passes GetAddSelmelixDeviceRequest to a Torrinix.Text.Json helper as the converter for
/// each object. The Try variants call the helpers' Try forms.
/// </summary>
public static class AddSelmelixDeviceRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequest(this JsonElement element)
    {
        return new AddSelmelixDeviceRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetAddSelmelixDeviceRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest? TryGetAddSelmelixDeviceRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetAddSelmelixDeviceRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequest> GetAddSelmelixDeviceRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(GetAddSelmelixDeviceRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequest> GetAddSelmelixDeviceRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetAddSelmelixDeviceRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequest> TryGetAddSelmelixDeviceRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetAddSelmelixDeviceRequest);
    }
}

/// <summary>
/// Each overload replaces a null defaultPrefix with "ns" and a null nsmgr with a manager built from
/// "ns" and the 2030.5 URI. It then either builds the request directly or passes the first overload
/// to a helper as the converter.
/// </summary>
public static class AddSelmelixDeviceRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequestFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Example: calling it with only the element gives the constructor the prefix "ns" and a
        // manager from DefaultNamespaceManager. If the caller passes an existing nsmgr, that
        // manager is used and none is built.
        return new AddSelmelixDeviceRequest(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequest TryGetAddSelmelixDeviceRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequest> GetAddSelmelixDeviceRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequest> TryGetAddSelmelixDeviceRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestFromElement);
    }
}
