/*
 * Represents the notification sent once a remove-group request has been answered, with the
 * request, its response and the target actor id held in the NotificationMessage base. It adds no
 * state of its own. Construction, JSON output, printing, equality and hashing all defer to the
 * base, and this type fixes only its XML element name, its namespace and the RequestType tag.
 */
namespace Torrinix.Actors.Groups.Requests;

using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

[XmlType(nameof(RemoveGroupNotificationMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveGroupNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Built by RemoveGroupRequestMessage.ToNotification, while the internal JSON and XML
    /// constructors below are used by the matching serializer classes.
    /// </summary>
    public RemoveGroupNotificationMessage(IRemoveGroupRequestMessage request, IResponseMessage response, 
        Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal RemoveGroupNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal RemoveGroupNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : 
        base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(RemoveGroupNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before child elements, because XmlWriter rejects attributes
        // once element content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// Holds the same string as RemoveGroupRequestMessage.Type and is serialized under "_rt" in
    /// both JSON and XML.
    /// </summary>
    [XmlElement("_rt")]
    [JsonPropertyName("_rt")]
    public override string RequestType => "Actors/Groups/Requests/RemoveGroup";

    /// <summary>
    /// Produces record-style text such as "RemoveGroupNotificationMessage { ... }". When
    /// PrintMembers writes nothing and returns false, the result is "RemoveGroupNotificationMessage
    /// { }".
    /// </summary>
    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append(nameof(RemoveGroupNotificationMessage));
        sb.Append(" { ");
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    public override int GetHashCode() => base.GetHashCode();
    public bool Equals(RemoveGroupNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    private RemoveGroupNotificationMessage(RemoveGroupNotificationMessage original) : base(original) { }
}
