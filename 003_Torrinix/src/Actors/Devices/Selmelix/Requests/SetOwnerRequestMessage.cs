/*
 * A sealed record that carries an ISetOwnerRequest for one actor, with a correlation message and
 * an optional source. It can be built directly or parsed back from JSON or XML. The static
 * extension methods in SetOwnerRequestMessageJsonSerializer and
 * SetOwnerRequestMessageXmlSerializer reach the internal constructors. Those XML helpers default
 * the prefix to "ns" and build a namespace manager for urn:ieee:std:2030.5:ns. Once a response
 * exists, ToNotification turns the message into a SetOwnerNotificationMessage. The Type tag here
 * has the same text as that notification's RequestType.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Concrete type <see cref="SetOwnerRequestMessage"/>.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetOwnerRequestMessage")]
public sealed record SetOwnerRequestMessage
    : GrainRequestMessage<ISetOwnerRequest>, ISetOwnerRequestMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(SetOwnerRequestMessage);

    /// <inheritdoc/>
    public SetOwnerRequestMessage(IMessage correlation, Guid actorId, ISetOwnerRequest request, RequestSource? source = default)    : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The inner request is read from the "request" property before the base runs. The base then
    /// receives the whole element for the remaining fields.
    /// </summary>
    internal SetOwnerRequestMessage(JsonElement json) : base(json.GetSetOwnerRequest("request"), json)
    {
    }

    /// <summary>
    /// The inner request is looked up with defaultPrefix, and the base
    /// also gets defaultPrefix for the remaining fields.
    /// </summary>
    internal SetOwnerRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSetOwnerRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter? writer)
    {
        // A default (null) prefix lets the writer choose the prefix in scope for the 2030.5
        // namespace.
        await writer!.WriteStartElementAsync(default, "SetOwnerRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes go before child elements because XmlWriter accepts attributes only directly
        // after the start tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer!.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/SetOwner";

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // This message itself becomes the notification's request, so the notification keeps the
        // full request state.
        return new SetOwnerNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SetOwnerRequestMessage");
        builder.Append(" { ");
        // A space is added only when members were printed, giving "SetOwnerRequestMessage { x = 1
        // }" or "SetOwnerRequestMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(SetOwnerRequestMessage? other)
    {
        // The reference check returns early for the same instance. Otherwise the base comparison
        // covers all state, since this record adds no fields.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// The copy constructor that with-expressions call; it is private because the record is sealed.
    /// </summary>
    private SetOwnerRequestMessage(SetOwnerRequestMessage original) : base(original)
    {
    }
}
