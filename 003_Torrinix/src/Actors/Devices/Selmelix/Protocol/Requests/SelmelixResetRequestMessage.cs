/*
 * Sealed record for a reset request addressed to a device actor, carrying an ISelmelixResetRequest
 * payload through the DeviceRequestMessage base. The JSON and XML constructors first read the
 * payload from the "request" member. They then hand it to the base together with the full element,
 * from which the base reads the shared fields. ToNotification turns this request and a response
 * into a SelmelixResetNotificationMessage, and the Type string pairs the two kinds.
 */
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[XmlType(TypeName = "SelmelixResetRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixResetRequestMessage : DeviceRequestMessage<ISelmelixResetRequest>, ISelmelixResetRequestMessage
{
    protected override Type EqualityContract => typeof(SelmelixResetRequestMessage);

    /// <summary>
    /// source is optional and reaches the base as null when left out.
    /// </summary>
    public SelmelixResetRequestMessage(
        IMessage correlation,
        Guid actorId,
        ISelmelixResetRequest request,
        RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }


    /// <summary>
    /// The "request" property is read with the payload serializer before the base constructor runs,
    /// using the non-nullable reader rather than a Try form.
    /// </summary>
    internal SelmelixResetRequestMessage(JsonElement json)
        : base(SelmelixResetRequestJsonSerializer.GetSelmelixResetRequest(json, "request"), json) { }



    /// <summary>
    /// Reads the "request" child with the prefix and namespace manager passed in, so the payload
    /// and its wrapper resolve element names the same way.
    /// </summary>
    internal SelmelixResetRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(SelmelixResetRequestXmlSerializer.GetSelmelixResetRequestFromElement(xmlElement, "request", defaultPrefix: defaultPrefix, nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes first, then child elements, because XmlWriter accepts attributes only before any
    /// content of the open element.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixResetRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Type discriminator written as "_t". It must stay identical to the RequestType of
    /// SelmelixResetNotificationMessage so that a request and its notification can be matched.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset";

    /// <summary>
    /// Called once the charger has answered. The cast to ISelmelixResetRequestMessage always succeeds,
    /// because this record implements that interface.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new SelmelixResetNotificationMessage((ISelmelixResetRequestMessage)this, response, targetActorId);
    }

    /// <summary>
    /// Matches the record ToString layout: with no members printed the result is
    /// "SelmelixResetRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("SelmelixResetRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The reference check short-circuits self-comparison; otherwise base record equality decides,
    /// including the EqualityContract set above.
    /// </summary>
    public bool Equals(SelmelixResetRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

}
