/*
 * Represents a request to remove a group, wrapping an IGroupRequest payload in the RequestMessage
 * base along with its correlation, actor id and optional source. When deserializing, the nested
 * "request" payload is read as a constructor argument, so it is evaluated before the base
 * constructor runs. ToNotification turns a handled request and its response into a
 * RemoveGroupNotificationMessage.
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

[XmlType(nameof(RemoveGroupRequestMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveGroupRequestMessage : RequestMessage<IGroupRequest>, IRemoveGroupRequestMessage
{
    public RemoveGroupRequestMessage(IMessage correlation, Guid actorId, IGroupRequest request,
    RequestSource? source = null) 
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The payload is read from the "request" property and passed to the base together with the
    /// whole element.
    /// </summary>
    internal RemoveGroupRequestMessage(JsonElement json) : 
        base(json.GetGroupRequest("request"), json)
    {
    }

    /// <summary>
    /// The nested "request" child is looked up with an empty prefix and the caller's manager, while
    /// defaultPrefix is passed only to the base.
    /// </summary>
    internal RemoveGroupRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : 
        base(xmlElement.GetGroupRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(RemoveGroupRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// Holds the same string as RemoveGroupNotificationMessage.RequestType, so the request and its
    /// notification carry matching tags.
    /// </summary>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/Groups/Requests/RemoveGroup";
    
    /// <summary>
    /// The notification keeps a reference to this request in addition to the response and target
    /// actor id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new RemoveGroupNotificationMessage(this, response, targetActorId);

    public override string ToString() {
        var sb = new StringBuilder();
        sb.Append(nameof(RemoveGroupRequestMessage));
        sb.Append(" { ");
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    public override int GetHashCode() => base.GetHashCode();
    public bool Equals(RemoveGroupRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
    private RemoveGroupRequestMessage(RemoveGroupRequestMessage original) : base(original) { }
}
