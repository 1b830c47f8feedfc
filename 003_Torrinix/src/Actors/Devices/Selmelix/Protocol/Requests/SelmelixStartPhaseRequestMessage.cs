/*
 * Start-phase request message that carries an ISelmelixStartPhaseRequest payload and can produce
 * its matching notification once a response is known. When reading, each internal constructor
 * first extracts the payload from the "request" child. It then passes the same element to
 * DeviceRequestMessage, which reads the remaining fields. When writing, the base serializers fill
 * an element named after this type.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// A start-phase request for a charging station, carrying an ISelmelixStartPhaseRequest payload under
/// "request" in both JSON and XML.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStartPhaseRequestMessage")]
public sealed record SelmelixStartPhaseRequestMessage : Torrinix.Actors.Devices.Requests.DeviceRequestMessage<ISelmelixStartPhaseRequest>, ISelmelixStartPhaseRequestMessage, System.IEquatable<SelmelixStartPhaseRequestMessage>
{
    protected override System.Type EqualityContract      => typeof(SelmelixStartPhaseRequestMessage);

    public SelmelixStartPhaseRequestMessage(Torrinix.Messaging.IMessage correlation, System.Guid actorId, ISelmelixStartPhaseRequest request, Torrinix.Messaging.RequestSource? source = null)
    : base(correlation, actorId, request, source)
    { }
    
    /// <summary>
    /// C# evaluates base-call arguments before the base constructor body runs. Any error from
    /// GetSelmelixStartPhaseRequest for a missing or malformed "request" therefore surfaces before
    /// the base reads its fields.
    /// </summary>
    internal SelmelixStartPhaseRequestMessage(System.Text.Json.JsonElement json)
    : base(json.GetSelmelixStartPhaseRequest("request"), json)
    { }
    
    /// <summary>
    /// The payload is looked up with the same defaultPrefix as the message's own
    /// fields.
    /// </summary>
    internal SelmelixStartPhaseRequestMessage(System.Xml.XmlElement xmlElement, string? defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    : base(xmlElement.GetSelmelixStartPhaseRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    { }


    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// ToJson only calls the base, but XML output opens its own named element around the base
    /// attributes and child elements, with attributes first.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixStartPhaseRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// "_t" identifies this request type and has to stay equal to the "_rt" of
    /// SelmelixStartPhaseNotificationMessage so a notification can be matched to its request.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyNameAttribute("_t")]
    [System.Xml.Serialization.XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartPhase";

    /// <summary>
    /// Passes this request, the response and the target actor id to the notification. Its
    /// RequestType string equals this Type string, so the pairing holds in either direction.
    /// </summary>
    protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
        => new SelmelixStartPhaseNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("SelmelixStartPhaseRequestMessage");
        builder.Append(" { ");
        // The space is added only if PrintMembers wrote at least one member.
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

    public bool Equals(SelmelixStartPhaseRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
    
    /// <summary>
    /// This is the copy constructor used by with-expressions. The payload and the other fields are
    /// copied by the base.
    /// </summary>
    private SelmelixStartPhaseRequestMessage(SelmelixStartPhaseRequestMessage original)
    : base(original)
    { }
}
