/*
 * Carries an update-group request between actors, with an IAddSelmelixGroupRequest as its payload
 * stored under the name "request". The public constructor builds it for sending; the two internal
 * constructors rebuild it from JSON or XML by parsing the payload first and then letting
 * RequestMessage read the remaining fields. ToNotification pairs it with
 * UpdateGroupNotificationMessage, while equality, hashing and printing defer to the base record.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups.Requests;

/// <summary>
/// Matches the element name and namespace that ToXmlAsync writes, so both should be changed
/// together.
/// </summary>
[XmlType(TypeName = "UpdateGroupRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateGroupRequestMessage : RequestMessage<IAddSelmelixGroupRequest>, IUpdateGroupRequestMessage
{
    /// <summary>
    /// Keeps record equality from matching a different message type that happens to hold the same
    /// fields.
    /// </summary>
    protected override Type EqualityContract => typeof(UpdateGroupRequestMessage);
    // used when sending messages between actors
    public UpdateGroupRequestMessage(IMessage correlation, Guid actorId, IAddSelmelixGroupRequest request, RequestSource? source=null) :
        base(correlation, actorId, request, source)
    {
    }

    // used when receiving actor messages
    internal UpdateGroupRequestMessage(JsonElement json) : base(json.GetAddSelmelixGroupRequest("request"), json)
    {
    }

    // used when receiving actor messages
    internal UpdateGroupRequestMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr) :
        base(xmlElement.GetAddSelmelixGroupRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }
   
    /// <summary>
    /// Delegates wholly to the base; this record adds no JSON fields of its own.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    { 
        await writer.WriteStartElementAsync(null, "UpdateGroupRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements follow the attributes; an XmlWriter rejects attributes once element
        // content has been written.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Written under _t; UpdateGroupNotificationMessage returns this same path as its RequestType,
    /// so a change here must be made there as well.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Groups/Requests/UpdateGroup";

    /// <summary>
    /// Wraps this request, the response and the target actor id in an
    /// UpdateGroupNotificationMessage, whose constructor accepts it because this record implements
    /// IUpdateGroupRequestMessage.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new UpdateGroupNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("UpdateGroupRequestMessage");
        builder.Append(" { ");
        // A space is added only when PrintMembers wrote members, so an empty record prints as
        // "UpdateGroupRequestMessage { }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(UpdateGroupRequestMessage? other)
    {
        // Identical references return at once; otherwise the base comparison, which includes
        // EqualityContract, decides.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
