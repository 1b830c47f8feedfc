#pragma warning disable CS8500
#pragma warning disable CS9074
#nullable enable

namespace Torrinix.Actors.Tariffs.Requests;

[global::System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleRequestMessage")]
public sealed record RemoveFromRoleRequestMessage : global::Torrinix.Messaging.RequestMessage<IRoleRequest>,
    IRemoveFromRoleRequestMessage,
    global::Torrinix.Messaging.IRequestMessage<IRoleRequest>,
    global::Torrinix.Messaging.IRequestMessage,
    global::Torrinix.Messaging.IMessage,
    global::Torrinix.Graph.IGraphSerializable,
    global::Torrinix.Graph.IXmlSerialize,
    global::Torrinix.Graph.IJsonSerialize
{
    public RemoveFromRoleRequestMessage (global::Torrinix.Messaging.IMessage correlation, global::System.Guid actorId, IRoleRequest request,
        global::Torrinix.Messaging.RequestSource? source = default)
        : base (correlation, actorId, request, source)
    {
    }

    internal RemoveFromRoleRequestMessage (global:: System.Text.Json.JsonElement json)
        : base (json.GetRoleRequest("request"), json)
    {
    }

    internal RemoveFromRoleRequestMessage (global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)
        : base (xmlElement.GetRoleRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson (global::System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson (writer);
    }

    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync (global::System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync (null, "RemoveFromRoleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("_t")]
    [global::System.Xml.Serialization.XmlElement("_t")]
    public override string Type => "Actors/Tariffs/Requests/RemoveFromRole";

    protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification (global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId)
    {
        return new RemoveFromRoleNotificationMessage (this, response, targetActorId);
    }
}
#nullable restore
#pragma warning restore CS0162
#pragma warning restore CS1587
#pragma warning restore CS8500
#pragma warning restore CS9074
