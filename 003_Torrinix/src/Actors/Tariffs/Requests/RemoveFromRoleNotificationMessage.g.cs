#pragma warning disable CS8500
#pragma warning disable CS9074
#nullable enable

namespace Torrinix.Actors.Tariffs.Requests;

[global::System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleNotificationMessage")]
public sealed record RemoveFromRoleNotificationMessage : global::Torrinix.Messaging.NotificationMessage
{
    public RemoveFromRoleNotificationMessage (IRemoveFromRoleRequestMessage request, global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId)
        : base (request, response, targetActorId)
    {
    }
  
    internal RemoveFromRoleNotificationMessage (global::System.Text.Json.JsonElement json)
        : base (json)
    {
    }

    internal RemoveFromRoleNotificationMessage (global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)
        : base (xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson (global::System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson (writer);
    }

    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync (global::System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync (null, "RemoveFromRoleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [global::System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Actors/Tariffs/Requests/RemoveFromRole";
}
#nullable restore
#pragma warning restore CS0162
#pragma warning restore CS1587
#pragma warning restore CS8500
#pragma warning restore CS9074
