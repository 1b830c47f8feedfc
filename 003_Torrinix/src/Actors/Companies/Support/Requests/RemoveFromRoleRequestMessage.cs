/*
 * Defines the request message that asks to remove a role, carrying an IRoleRequest payload through
 * the shared RequestMessage base. It can be built directly, from JSON or from XML. It writes
 * itself to JSON through the base and to XML as a RemoveFromRoleRequestMessage element in the
 * 2030.5 namespace. When answered, it becomes a RemoveFromRoleNotificationMessage for a target
 * actor.
 */
namespace Torrinix.Actors.Companies.Support.Requests;

[XmlType("RemoveFromRoleRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveFromRoleRequestMessage :
    RequestMessage<IRoleRequest>,
    IRemoveFromRoleRequestMessage
{
    
    public RemoveFromRoleRequestMessage(
        IMessage correlation,
        Guid actorId,
        IRoleRequest request,
        RequestSource? source = default) :
        base(correlation, actorId, request, source)
    {
    }


    /// <summary>
    /// Reads the payload from the "request" property and passes the same element to the base, which
    /// reads the remaining shared fields.
    /// </summary>
    internal RemoveFromRoleRequestMessage(in JsonElement json) :
        base(json.GetRoleRequest("request"), json)
    {
    }

    /// <summary>
    /// The request child is looked up with defaultPrefix.
    /// </summary>
    internal RemoveFromRoleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement.GetRoleRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
	    // The null prefix leaves the choice of prefix to the writer. Attributes are written before
	    // child elements because an XmlWriter accepts attributes only while the start tag is still
	    // open.
	    await writer.WriteStartElementAsync(null, "RemoveFromRoleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
	    await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The value is fixed for the record type, so every instance reports the same path.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Companies/Support/Requests/RemoveFromRole";

    /// <summary>
    /// Pairs this request with the response and the actor to notify, producing the notification
    /// form of the same operation.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new RemoveFromRoleNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("RemoveFromRoleRequestMessage");
        sb.Append(" { ");
        // The space is added only when members were printed, so an empty base gives
        // "RemoveFromRoleRequestMessage { }" and a single member A = 1 gives
        // "RemoveFromRoleRequestMessage { A = 1 }".
        if (this.PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');

        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
}
