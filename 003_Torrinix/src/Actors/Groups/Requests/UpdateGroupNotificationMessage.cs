/*
 * Represents the notification produced for an update-group request, adding no data of its own
 * beyond a fixed element name, namespace and request-type string. It is built from an
 * IUpdateGroupRequestMessage, a response and a target actor id when sending, or rebuilt from JSON
 * or XML when received. Every constructor, serializer and equality member hands off to
 * NotificationMessage.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[XmlType(TypeName = "UpdateGroupNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateGroupNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Returning this exact type makes the base record equality treat a different message type with
    /// the same fields as unequal.
    /// </summary>
    protected override Type EqualityContract => typeof(UpdateGroupNotificationMessage);
    public UpdateGroupNotificationMessage(IUpdateGroupRequestMessage request, IResponseMessage response, Guid targetActorId) :
        base(request, response, targetActorId)
    {
    }

    internal UpdateGroupNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal UpdateGroupNotificationMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr) : 
        base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    { 
        // Attributes must be written before the child elements, because an XmlWriter cannot add
        // attributes once element content has started.
        await writer.WriteStartElementAsync(null, "UpdateGroupNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Emitted as _rt in both JSON and XML; the value equals the Type string of
    /// UpdateGroupRequestMessage.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Groups/Requests/UpdateGroup";

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("UpdateGroupNotificationMessage");
        builder.Append(" { ");
        // PrintMembers returns true only when it wrote members, giving
        // "UpdateGroupNotificationMessage { A = 1 }" with members and
        // "UpdateGroupNotificationMessage { }" without.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(UpdateGroupNotificationMessage? other)
    {
        // Identical references return at once; otherwise the base comparison, which includes
        // EqualityContract, decides.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
