/*
 * Defines the message asking an actor to remove a role, carrying an IRoleRequest payload on top of
 * RequestMessage<IRoleRequest>. It is built directly or rebuilt from JSON or XML: the payload
 * comes from the "request" child, and the remaining fields are left to the base constructors. XML
 * output wraps the base attribute and element writers in a RemoveFromRoleRequestMessage element,
 * and a handled request becomes a RemoveFromRoleNotificationMessage for a target actor.
 */
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Text.Json.JsonElementExtensions;

namespace Torrinix.Actors.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleRequestMessage")]
public sealed record RemoveFromRoleRequestMessage 
    : RequestMessage<IRoleRequest>, IRemoveFromRoleRequestMessage
{
    #region Properties

    /// <inheritdoc />
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Requests/RemoveFromRole";

    #endregion Properties

    #region Creator

    public RemoveFromRoleRequestMessage(IMessage correlation, Guid actorId, IRoleRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source) { }

    #endregion Creator

    #region Json Converters

    /// <summary>
    /// The payload is read from the "request" property first, then the whole element goes to the
    /// base constructor for the shared fields.
    /// </summary>
    internal RemoveFromRoleRequestMessage(JsonElement json)
        : base(json.GetRoleRequest("request"), json)
    { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    #endregion Json Converters

    #region Xml Converters

    internal RemoveFromRoleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetRoleRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    { }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes are written before child elements because XmlWriter rejects attributes once
        // element content has started.
        await writer.WriteStartElementAsync(null, nameof(RemoveFromRoleRequestMessage), "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion Xml Converters

    #region Notification

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new RemoveFromRoleNotificationMessage(this, response, targetActorId);

    #endregion Notification

    #region Printable

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(GetType().Name);
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Adds no members of its own, so the text between the braces is whatever the base prints, and
    /// ToString adds the extra space only when this returns true.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    #endregion Printable

    #region Equatable

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(RemoveFromRoleRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    #endregion Equatable
}
