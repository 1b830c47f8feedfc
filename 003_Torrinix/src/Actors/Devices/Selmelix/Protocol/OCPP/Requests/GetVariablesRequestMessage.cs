/*
 * A sealed record that wraps an IGetVariablesRequest in the generic DeviceRequestMessage, together
 * with a correlation message, an actor id and an optional request source. The JSON and XML
 * constructors first read the nested "request" child into the inner request. They then pass that
 * request with the same element to the base, which reads the remaining fields. ToNotification
 * turns this request into a GetVariablesNotificationMessage once a response for a target actor is
 * available, and equality, hashing and printing defer to the base.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetVariablesRequestMessage")]
public sealed record GetVariablesRequestMessage : DeviceRequestMessage<IGetVariablesRequest>, IGetVariablesRequestMessage
{
    protected override Type EqualityContract { get => typeof(GetVariablesRequestMessage);} 

    public GetVariablesRequestMessage(IMessage correlation, Guid actorId, IGetVariablesRequest request, RequestSource? source = null): base(correlation, actorId, request, source) { }

    /// <summary>
    /// A base-constructor argument is evaluated before the base constructor runs, so the nested
    /// request is parsed from the "request" property first.
    /// </summary>
    internal GetVariablesRequestMessage(JsonElement json) : base(json.GetGetVariablesRequest("request"), json) { }

    /// <summary>
    /// The inner request is read with the same prefix as the outer element, so it is looked up
    /// with the message prefix.
    /// </summary>
    internal GetVariablesRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetGetVariablesRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // As in the notification, attributes go before child elements while the start tag is still
        // open.
        await writer.WriteStartElementAsync(null, "GetVariablesRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await base.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);

    }

    /// <summary>
    /// Emitted as _t, and the notification built from this message reports the same path as its
    /// RequestType.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetVariables";

    /// <summary>
    /// Passes this request, the response and the target actor id to the notification's public
    /// constructor.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new GetVariablesNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetVariablesRequestMessage");
        builder.Append(" { ");
        // When PrintMembers wrote nothing, the result is "GetVariablesRequestMessage { }" with a
        // single space inside the braces.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    public bool Equals(GetVariablesRequestMessage? other)
    {
        // Reference equality short-circuits, and null goes on to the base comparison.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
