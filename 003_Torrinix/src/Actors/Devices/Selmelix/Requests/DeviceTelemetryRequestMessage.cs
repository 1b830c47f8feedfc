/*
 * Defines the DeviceTelemetry request record and the extension methods that rebuild it from JSON
 * or XML. Reading enters through the JsonElement or XmlElement constructors, which first rebuild
 * the inner IDeviceTelemetryRequest from the child named "request" and then hand the rest of the
 * payload to GrainRequestMessage. Writing goes the other way: ToJson and the XML attribute and
 * element writers of the base do the work, while this record only supplies its root element name
 * and the "_t" type value. Once a response exists, ToNotification pairs this request with it in a
 * DeviceTelemetryNotificationMessage.
 */
using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Graph;
using Messaging;
using Text.Json;

/// <summary>
/// DeviceTelemetryRequestMessage - A serializable record implementation of IDeviceTelemetryRequestMessage.
/// Provides JSON and XML serialization/deserialization capabilities.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DeviceTelemetryRequestMessage")]
public sealed record DeviceTelemetryRequestMessage : GrainRequestMessage<IDeviceTelemetryRequest>, IDeviceTelemetryRequestMessage
{
    /// <summary>
    /// Record equality compares EqualityContract, so returning this sealed type keeps an instance
    /// from equalling a base or sibling message that happens to hold the same field values.
    /// </summary>
    protected override Type EqualityContract => typeof(DeviceTelemetryRequestMessage);

    /// <summary>
    /// Constructor for public use (e.g., from IDeviceTelemetryRequestMessage interface)
    /// Parameter order matches the interface contract: correlation, actorId, request, then nullable source
    /// </summary>
    /// <param name="correlation"></param>
    /// <param name="actorId"></param>
    /// <param name="request"></param>
    /// <param name="source"></param>
    public DeviceTelemetryRequestMessage(IMessage correlation, Guid actorId, IDeviceTelemetryRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Internal constructor for JSON/XML deserialization
    /// </summary>
    /// <param name="json">The JSON element containing the serialized message data</param>
    internal DeviceTelemetryRequestMessage(JsonElement json)
        : base((IDeviceTelemetryRequest) DeviceTelemetryRequestJsonSerializer.GetDeviceTelemetryRequest(json, "request"), json)
    {
    }

    /// <summary>
    /// Mirrors the JSON constructor: the inner request is read from the "request" child element and
    /// cast to IDeviceTelemetryRequest, and the element, prefix and namespace manager then go on to
    /// the base.
    /// </summary>
    internal DeviceTelemetryRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base((IDeviceTelemetryRequest)DeviceTelemetryRequestXmlSerializer.GetDeviceTelemetryRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// No fields are added at this level, so the JSON shape is exactly the one the base writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <summary>
    /// Produces a DeviceTelemetryRequestMessage root in the 2030.5 namespace; passing null as
    /// prefix leaves the writer to pick or reuse a prefix bound to that namespace.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Write the root element
        await writer.WriteStartElementAsync(null, "DeviceTelemetryRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes go first because XmlWriter cannot add attributes to an element once child
        // content has been written to it.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    // Override the Type property to provide the JSON type information
    [JsonPropertyName("_t")] // JSON type discriminator
    [XmlElement("_t")] // XML type discriminator
    public override string Type => "Actors/Devices/Selmelix/Requests/DeviceTelemetry";

    /// <summary>
    /// Create a notification message for this request
    /// </summary>
    /// <param name="response">The response message to include in the notification</param>
    /// <param name="targetActorId">The target actor ID for the notification</param>
    /// <returns>A DeviceTelemetryNotificationMessage instance</returns>
    protected internal override NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, Guid targetActorId)
    {
        // The notification carries this request, the response and the target actor; its
        // RequestType repeats the same path string that Type returns here, which links the two.
        return new DeviceTelemetryNotificationMessage(this, response, targetActorId);
    }

    /// <summary>
    /// Rebuilds the record-style text with the concrete type name, e.g.
    /// "DeviceTelemetryRequestMessage { A = 1 }" when the base prints members, or
    /// "DeviceTelemetryRequestMessage { }" when PrintMembers returns false and the padding space is
    /// skipped.
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("DeviceTelemetryRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Nothing is added at this level, so member printing is left wholly to the base.
    /// </summary>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Hashing stays with the base because equality is decided there too, which keeps equal
    /// instances at equal hash codes.
    /// </summary>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// The reference check answers for the same instance without comparing fields; otherwise the
    /// base comparison decides.
    /// </summary>
    public bool Equals(DeviceTelemetryRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// JsonElement extensions that rebuild DeviceTelemetryRequestMessage values; each overload ends in
/// the internal JSON constructor, directly or as the factory it passes on.
/// </summary>
public static class DeviceTelemetryRequestMessageJsonSerializer
{
    /// <summary>
    /// Treats the element itself as the serialized message object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequestMessage GetDeviceTelemetryRequestMessage(this JsonElement element)
        => new(element);

    /// <summary>
    /// Delegates to GetObject with the property name and the single-element overload as the reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequestMessage GetDeviceTelemetryRequestMessage(
        this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetDeviceTelemetryRequestMessage);

    /// <summary>
    /// Same as the previous overload but routed through TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequestMessage TryGetDeviceTelemetryRequestMessage(
        this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetDeviceTelemetryRequestMessage);

    /// <summary>
    /// Reads the element itself as an array, each item built by the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequestMessage> GetDeviceTelemetryRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(GetDeviceTelemetryRequestMessage);

    /// <summary>
    /// Reads the array held under propertyName via GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequestMessage> GetDeviceTelemetryRequestMessageArray(
        this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetDeviceTelemetryRequestMessage);

    /// <summary>
    /// Array variant routed through TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequestMessage> TryGetDeviceTelemetryRequestMessageArray(
        this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetDeviceTelemetryRequestMessage);
}

/// <summary>
/// XmlElement extensions; each turns a null prefix into "ns" and a null namespace manager into one
/// built by DefaultNamespaceManager with "ns" mapped to the 2030.5 namespace, so callers may pass
/// only the element.
/// </summary>
public static class DeviceTelemetryRequestMessageXmlSerializer
{
    /// <summary>
    /// Example: xmlElement.GetDeviceTelemetryRequestMessageFromElement() reaches the constructor
    /// with prefix "ns" and the default manager, while a caller-supplied manager is used as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequestMessage GetDeviceTelemetryRequestMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Resolves the defaults once, then lets GetObjectFromElement locate the named child and build
    /// it with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequestMessage GetDeviceTelemetryRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceTelemetryRequestMessageFromElement);

    /// <summary>
    /// Same as the previous overload but routed through TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequestMessage TryGetDeviceTelemetryRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceTelemetryRequestMessageFromElement);

    /// <summary>
    /// Reads the elements under propertyName as a list, each built by the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequestMessage> GetDeviceTelemetryRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement
       .GetObjectArrayFromElement(propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetDeviceTelemetryRequestMessageFromElement);


    /// <summary>
    /// List variant routed through TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequestMessage> TryGetDeviceTelemetryRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetDeviceTelemetryRequestMessageFromElement);
}
