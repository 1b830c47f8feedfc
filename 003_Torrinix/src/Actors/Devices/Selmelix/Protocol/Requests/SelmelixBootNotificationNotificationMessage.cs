using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// A Notification Message emitted from Selmelix Gateways, Mirror Usage Point Management Systems and Head End Systems
/// capturing the event of the Gateway to inform its servers that it has booted and is ready to receive
/// further interactions.
/// </summary>
[XmlType(TypeName = "SelmelixBootNotificationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixBootNotificationNotificationMessage : NotificationMessage<ISelmelixBootRequest>, IEquatable<SelmelixBootNotificationNotificationMessage>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixBootNotificationNotificationMessage);

    /// <summary>
    /// Constructs a <see cref="SelmelixBootNotificationNotificationMessage"/>.
    /// </summary>
    /// <param name="request">The request message from whom this notification is generated.</param>
    /// <param name="response">The <see cref="IResponseMessage"/> representing the generated response. May be null.</param>
    /// <param name="targetActorId">The target actor id to which this notification should be delivered.</param>
    public SelmelixBootNotificationNotificationMessage(ISelmelixBootNotificationRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, request.Request, response, targetActorId)
    { }

    /// <summary>
    /// This reads the same "request" property name as the request message, so a notification's JSON
    /// carries the payload in the same place.
    /// </summary>
    internal SelmelixBootNotificationNotificationMessage(JsonElement json) : base(SelmelixBootRequestJsonSerializer.GetSelmelixBootRequest(json, "request"), json) {}

    /// <summary>
    /// The payload is read with an empty prefix and the base fields with defaultPrefix, mirroring
    /// the request message.
    /// </summary>
    internal SelmelixBootNotificationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(SelmelixBootRequestXmlSerializer.GetSelmelixBootRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) {}

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Only the base fields and the payload are serialized; this type adds no state of its own.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name must match the XmlType name so that a round trip resolves to this type.
        await writer.WriteStartElementAsync(null, "SelmelixBootNotificationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements because XmlWriter cannot add them once
        // element content has begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification";

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("SelmelixBootNotificationNotificationMessage");
        sb.Append(" { ");
        // A space is appended only when the base printed members, so an empty record prints as
        // "Name { }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(SelmelixBootNotificationNotificationMessage? other)
    {
        // The base comparison includes EqualityContract, so only instances of this exact type can
        // be equal.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
