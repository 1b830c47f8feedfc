/*
 * Defines a sealed record that asks for configuration by carrying an IConfigurationRequest
 * payload. The RequestMessage base handles the correlation message, actor id and optional source.
 * Instances come from direct values, or from JSON or XML; in both formats the payload is read from
 * a child named request, and the base then reads the rest. ToNotification pairs the request with a
 * response and a target actor id in a GetConfigurationNotificationMessage, whose RequestType
 * matches this record's Type string. Apart from the outer XML element name, serialization,
 * printing, hashing and equality all defer to the base.
 */
namespace Torrinix.Actors.Devices.Requests;

using System;
using System.Xml;
using System.Buffers;
using System.Text;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;

#nullable enable

#pragma warning disable 112, 219

/// <summary>
/// Represents a message for requesting configuration data from a device.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName = "GetConfigurationRequestMessage")]
public sealed record GetConfigurationRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Requests.IConfigurationRequest>, IGetConfigurationRequestMessage
{
    /// <summary>
    /// Returning this exact type keeps this record from comparing equal to other RequestMessage
    /// records that carry the same members.
    /// </summary>
    protected override global::System.Type EqualityContract { get => typeof(GetConfigurationRequestMessage); }

    /// <summary>
    /// Initializes a new instance of the <see cref="GetConfigurationRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">The correlation message.</param>
    /// <param name="actorId">The unique identifier of the actor.</param>
    /// <param name="request">The configuration request.</param>
    /// <param name="source">The source of the request (optional).</param>
    public GetConfigurationRequestMessage(
        global::Torrinix.Messaging.IMessage correlation,
        System.Guid actorId,
        Torrinix.Actors.Devices.Requests.IConfigurationRequest request,
        global::Torrinix.Messaging.RequestSource? source = default)
        : base(
        correlation,
        actorId,
        request,
        source)
    {
    }

    /// <summary>
    /// The payload is read with ConfigurationRequestJsonSerializer and passed to the base with the
    /// element, so the base can read the shared members. GetGetConfigurationRequestMessage in the
    /// JSON serializer calls this constructor.
    /// </summary>
    internal GetConfigurationRequestMessage(System.Text.Json.JsonElement json)
        : base(
        ConfigurationRequestJsonSerializer.GetConfigurationRequest(json, "request"),
        json)
    {
    }

    /// <summary>
    /// The request is read from the "request" child element, and like the base members it uses
    /// the caller's prefix and namespace manager.
    /// </summary>
    internal GetConfigurationRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        : base(
        ConfigurationRequestXmlSerializer.GetConfigurationRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr),
        xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // This override writes no extra properties; the JSON shape is whatever the base writes.
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // This method follows the same order as the notification's ToXmlAsync: start element, then
        // attributes, then child elements, then end element. Only the element name differs.
        await writer.WriteStartElementAsync(null, "GetConfigurationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [System.Xml.Serialization.XmlElement("_t")]
    public override string Type { get => "Actors/Devices/Requests/GetConfiguration"; }

    /// <inheritdoc/>
    protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
    {
        // Passes this record as the IGetConfigurationRequestMessage that the notification
        // constructor needs; the response and target id go through unchanged.
        return new global::Torrinix.Actors.Devices.Requests.GetConfigurationNotificationMessage(this, response, targetActorId);
    }

    public override global::System.String ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        // For example, if the base prints nothing, this yields "GetConfigurationRequestMessage {
        // }".
        sb.Append("GetConfigurationRequestMessage");
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }

    protected override global::System.Boolean PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override global::System.Int32 GetHashCode()
    {
        return base.GetHashCode();
    }

    public global::System.Boolean Equals(GetConfigurationRequestMessage? other)
    {
        // The cast to the generic base type makes that base's Equals overload run; because this
        // record declares no members, the base decides the result.
        return (object)this == other || base.Equals((global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Requests.IConfigurationRequest>?)other);
    }

    /// <summary>
    /// Copy constructor for with-expressions; every member lives in the base, so forwarding copies
    /// all of them.
    /// </summary>
    private GetConfigurationRequestMessage(GetConfigurationRequestMessage original)
        : base(original)
    {
    }
}
#pragma warning restore 219, 112

#nullable restore
