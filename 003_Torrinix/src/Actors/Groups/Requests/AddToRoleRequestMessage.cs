/*
 * A request message with an IRoleRequest payload. It can be built directly or read from JSON or
 * XML, it writes itself back as XML under its own element name, and once a response exists it
 * turns into an AddToRoleNotificationMessage.
 */
using System.Text;
using System.Text.Json;
using System.Xml;

using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddToRoleRequestMessage")]
public sealed record AddToRoleRequestMessage : RequestMessage<IRoleRequest>, IAddToRoleRequestMessage
{
    protected override Type EqualityContract => typeof(AddToRoleRequestMessage);

    public AddToRoleRequestMessage(IMessage correlation, Guid actorId, IRoleRequest request, RequestSource? source = default) : base(correlation, actorId, request, source)
    {
    }

    internal AddToRoleRequestMessage(JsonElement json) :
            base(json.GetRoleRequest("request"), json)
    {
    }

    /// <summary>
    /// The nested "request" element is looked up with an empty prefix, while the base receives the
    /// caller's defaultPrefix for the rest of the element.
    /// </summary>
    internal AddToRoleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
            base(xmlElement.GetRoleRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes must be written before any child element, because XmlWriter accepts attributes
    /// only directly after the start tag.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddToRoleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Groups/Requests/AddToRole";

    /// <summary>
    /// Pairs this request with its response and the target actor in the notification record.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new AddToRoleNotificationMessage(this, response, targetActorId);
    }

    #region Record Overrides

    /// <summary>
    /// Yields "AddToRoleRequestMessage { }" when PrintMembers writes nothing; otherwise the members
    /// are followed by a space before the closing brace.
    /// </summary>
    public override string? ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddToRoleRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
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

    /// <summary>
    /// The reference check skips the member comparison when both sides are the same instance. The
    /// base comparison also checks EqualityContract, so a record of another kind never compares
    /// equal.
    /// </summary>
    public bool Equals(AddToRoleRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    private AddToRoleRequestMessage(AddToRoleRequestMessage original) : base(original)
    { }
    #endregion Record Overrides
}
