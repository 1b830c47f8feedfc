/*
 * Represents the reply to a heartbeat request as an immutable record that can be read from and
 * written to both JSON and XML. A companion static class supplies JsonElement extension methods
 * that build the record. A normal reply is parsed by the internal JSON or XML constructor, which
 * pulls out the "result" payload and hands it, together with the source element, to the generic
 * ResponseMessage base. A failed request goes through ForException instead. Serialization,
 * equality, hashing and member printing all defer to the base.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

/// <summary>
/// The element name and namespace here match the literals written by ToXmlAsync, so a change to one
/// must be copied to the other.
/// </summary>
[XmlType(TypeName = "HeartbeatResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HeartbeatResponseMessage
    : ResponseMessage<IHeartbeatResponse>, IHeartbeatResponseMessage
{
    /// <summary>
    /// Pinning the contract to this sealed type means another
    /// ResponseMessage&lt;IHeartbeatResponse&gt; record with equal field values never compares
    /// equal to a HeartbeatResponseMessage.
    /// </summary>
    protected override Type EqualityContract => typeof(HeartbeatResponseMessage);

    /// <summary>
    /// Error-path constructor, reachable only through ForException, which widens its concrete
    /// RequestMessage to the interface.
    /// </summary>
    private HeartbeatResponseMessage(
        IRequestMessage request,
        RequestException error)
        : base(request, error)
    { }

    public static HeartbeatResponseMessage ForException(
        RequestMessage request,
        RequestException e)
        => new HeartbeatResponseMessage(request, e);

    /// <summary>
    /// The payload is looked up under the "result" property with the Try accessor, and the whole
    /// element is still passed to the base so it can read its own fields from it.
    /// </summary>
    internal HeartbeatResponseMessage(JsonElement json)
        : base(json.TryGetHeartbeatResponse("result"), json)
    { }

    /// <summary>
    /// Same split as the JSON constructor: the "result" child is read here, and the element, prefix
    /// and namespace manager go on to the base for the rest.
    /// </summary>
    internal HeartbeatResponseMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(
            xmlElement.TryGetHeartbeatResponseFromElement("result", "", nsmgr), 
            xmlElement, 
            defaultPrefix, 
            nsmgr)
    { }

    /// <summary>
    /// Adds no properties of its own, so the whole JSON shape comes from the base.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written without a prefix, in the same namespace the XmlType attribute
        // declares.
        await writer.WriteStartElementAsync(
            default,
            "HeartbeatResponseMessage",
            "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes must go out before any child element, because XmlWriter throws if an
        // attribute is written after content has started.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed type tag serialized as "_t" in both JSON and XML.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/Heartbeat";

    /// <summary>
    /// Reproduces the record default layout: with nothing printed the result is
    /// "HeartbeatResponseMessage { }", and with members it is "HeartbeatResponseMessage {
    /// &lt;members&gt; }". The extra space is added only when PrintMembers reports that it wrote
    /// something.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(HeartbeatResponseMessage));

        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Hashing stays with the base so that it agrees with Equals, whose only addition is the
    /// reference shortcut below.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Returns true at once for the same instance; every other case, null included, is decided by
    /// the base comparison.
    /// </summary>
    public bool Equals(HeartbeatResponseMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions; private is enough because the record is sealed,
    /// and it copies nothing beyond what the base copies.
    /// </summary>
    private HeartbeatResponseMessage(
        HeartbeatResponseMessage original)
        : base(original)
    { }
}

/// <summary>
/// Extension methods that turn JsonElement values into HeartbeatResponseMessage instances, one
/// object or a read-only list at a time.
/// </summary>
public static class HeartbeatResponseMessageJsonSerializer
{
    /// <summary>
    /// Every other method here reuses this overload as its per-element converter, so all of them
    /// parse through the internal JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessage GetHeartbeatResponseMessage(
        this global::System.Text.Json.JsonElement element)
        => new global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessage(element);

    /// <summary>
    /// The Get and Try variants differ only in whether GetObject or TryGetObject handles the named
    /// property; how each treats a missing property is decided by that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessage GetHeartbeatResponseMessage(
        this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetHeartbeatResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessage TryGetHeartbeatResponseMessage(
        this global::System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetHeartbeatResponseMessage);

    /// <summary>
    /// Reads the element itself as the array, converting each item with the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessage> 
        GetHeartbeatResponseMessageArray(this global::System.Text.Json.JsonElement element)
            => element.GetObjectArray(GetHeartbeatResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessage> 
        GetHeartbeatResponseMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetHeartbeatResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.HeartbeatResponseMessage> 
        TryGetHeartbeatResponseMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetHeartbeatResponseMessage);
}
