/*
 * Notification that pairs a start-phase request with its response and the target actor's id. It
 * can be serialized to JSON and XML. All fields, their serialization, printing and equality come
 * from NotificationMessage. This record adds its own element name, the 2030.5 namespace, an
 * equality contract bound to its type, and the request-type string.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStartPhaseNotificationMessage")]
public sealed record SelmelixStartPhaseNotificationMessage : Torrinix.Messaging.NotificationMessage, System.IEquatable<SelmelixStartPhaseNotificationMessage>
{
    /// <summary>
    /// Base record equality compares EqualityContract, so this notification never equals a
    /// different notification record that has identical base fields.
    /// </summary>
    protected override System.Type EqualityContract      => typeof(SelmelixStartPhaseNotificationMessage);

    /// <summary>
    /// Built by SelmelixStartPhaseRequestMessage.ToNotification from the request and its response.
    /// </summary>
    public SelmelixStartPhaseNotificationMessage(ISelmelixStartPhaseRequestMessage request, Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
    : base(request, response, targetActorId)
    { }
    
    /// <summary>
    /// Neither internal constructor reads anything of its own, so the base reads every field from
    /// the JSON element or the XML element.
    /// </summary>
    internal SelmelixStartPhaseNotificationMessage(System.Text.Json.JsonElement json)
    : base(json)
    { }
    
    internal SelmelixStartPhaseNotificationMessage(System.Xml.XmlElement xmlElement, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    { }


    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The order is start element, attributes, child elements, end element. Writing child
        // elements first would leave the writer unable to accept the attributes.
        await writer.WriteStartElementAsync(null, "SelmelixStartPhaseNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Has to equal the "_t" of SelmelixStartPhaseRequestMessage so readers can tie this notification
    /// back to its request type.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyNameAttribute("_rt")]
    [System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase";

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("SelmelixStartPhaseNotificationMessage");
        builder.Append(" { ");
        // The space is appended only when PrintMembers reports that it wrote members, which gives
        // "Name { members }" or "Name { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    public bool Equals(SelmelixStartPhaseNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
    
    private SelmelixStartPhaseNotificationMessage(SelmelixStartPhaseNotificationMessage original)
    : base(original)
    { }
}
