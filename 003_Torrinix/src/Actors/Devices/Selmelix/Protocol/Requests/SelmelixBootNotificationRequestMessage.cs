using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// A message emitted from Selmelix Gateways, Mirror Usage Point Management Systems and Head End Systems
/// capturing the event of the Gateway to inform its servers that it has booted and is ready to receive
/// further interactions.
/// </summary>
[XmlType(TypeName = "SelmelixBootNotificationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixBootNotificationRequestMessage
    : GrainRequestMessage<ISelmelixBootRequest>, ISelmelixBootNotificationRequestMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixBootNotificationRequestMessage);

    /// <summary>
    /// Constructs a <see cref="SelmelixBootNotificationRequestMessage"/>.
    /// </summary>
    /// <param name="correlation">The <see cref="IMessage.CorrelationId"/>.</param>
    /// <param name="actorId">The <see cref="IRequestMessage.ActorId"/> of its target actor.</param>
    /// <param name="request">The provided <see cref="ISelmelixBootRequest"/>.</param>
    /// <param name="source">The identified <see cref="RequestSource"/>. When not provided, defaults to 'Client'.</param>
    public SelmelixBootNotificationRequestMessage(IMessage correlation, Guid actorId, ISelmelixBootRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    { }

    /// <summary>
    /// The request payload is read from the "request" property before the base constructor reads
    /// the shared message fields from the same element, so both come from one JSON object.
    /// </summary>
    internal SelmelixBootNotificationRequestMessage(JsonElement json) : base(SelmelixBootRequestJsonSerializer.GetSelmelixBootRequest(json, "request"), json) {}

    /// <summary>
    /// The payload is looked up with an empty prefix while the base uses defaultPrefix; changing
    /// either prefix changes which child elements are matched.
    /// </summary>
    internal SelmelixBootNotificationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(SelmelixBootRequestXmlSerializer.GetSelmelixBootRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) {}

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Only the base fields are written; this type adds no members of its own, and the payload
        // travels under the "request" property.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute above so that the XML
        // readers find this message again.
        await writer.WriteStartElementAsync(null, "SelmelixBootNotificationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element, because XmlWriter cannot add
        // attributes to an element once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixBootNotification";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixBootNotificationNotificationMessage(this, response, targetActorId);

    /// <inheritdoc />
    public override string ToString()
    {
        // This builds the same "Name { members }" text a record would print, with the concrete
        // type name fixed here.
        var sb = new System.Text.StringBuilder();
        sb.Append("SelmelixBootNotificationRequestMessage");
        sb.Append(" { ");
        // A space before the closing brace is added only when members were printed, giving "X { }"
        // when there are none.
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
    public bool Equals(SelmelixBootNotificationRequestMessage? other)
    {
        // Equality defers to the base, which also compares EqualityContract, so a message of
        // another record type is never equal to this one.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
