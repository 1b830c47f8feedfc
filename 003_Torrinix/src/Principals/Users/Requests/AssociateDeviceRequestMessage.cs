/*
 * Wraps a typed IAssociateDeviceRequest in a GrainRequestMessage addressed to an actor id, and can
 * be built from a correlating message, from JSON or from XML. Both deserializing constructors
 * first read the nested "request" child through the AssociateDeviceRequest serializers, then pass
 * it to the base together with the full element. When a response exists, ToNotification turns this
 * request into an AssociateDeviceNotificationMessage. The Type tag written here is the same string
 * as that notification's RequestType, so a notification names the same kind as the request that
 * produced it.
 */
namespace Torrinix.Principals.Users.Requests;


/// <summary>
/// Represents a GrainAssociateDeviceRequest message with a typed Request
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AssociateDeviceRequestMessage")]
public sealed record class AssociateDeviceRequestMessage :
    Torrinix.Actors.Requests.GrainRequestMessage<
         Torrinix.Principals.Users.IAssociateDeviceRequest>,
    Torrinix.Principals.Users.Requests.IAssociateDeviceRequestMessage
{
    /// <inheritdoc />
    protected override Type? EqualityContract => typeof(Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage);

    /// <inheritdoc />
    public AssociateDeviceRequestMessage(Torrinix.Messaging.IMessage correlation, Guid actorId, Torrinix.Principals.Users.IAssociateDeviceRequest request, Torrinix.Messaging.RequestSource? source = default) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// Json constructor
    /// </summary>
    /// <param name="json">The json data</param>
    internal AssociateDeviceRequestMessage(System.Text.Json.JsonElement json) : base(AssociateDeviceRequestJsonSerializer.GetAssociateDeviceRequest(json, "request"), json) { }

    /// <summary>
    /// The nested request is read with defaultPrefix, so the "request" child is looked up
    /// through the same namespace prefix used for the message itself.
    /// </summary>
    internal AssociateDeviceRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(AssociateDeviceRequestXmlSerializer.GetAssociateDeviceRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Nothing is added to the base output, since this record declares no fields of its own.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The wrapper element carries this type's name in the 2030.5 namespace, which is the name
        // the XML constructor pairs with.
        await writer.WriteStartElementAsync(null, "AssociateDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before the child elements because an XmlWriter takes attributes
        // only ahead of element content.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <inheritdoc />
    [System.Xml.Serialization.XmlElement("_t")]
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    public override string Type => "Principals/Users/Requests/AssociateDevice";

    /// <inheritdoc />
    protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, Guid targetActorId) => new AssociateDeviceNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {

        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append("AssociateDeviceRequestMessage");
        builder.Append(" { ");
        // A true result means members were printed, so a space is added before the closing brace.
        // An empty member list yields AssociateDeviceRequestMessage { }.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Private copy constructor for with-expressions on this sealed record; base(original) copies
    /// the inherited state, including the typed request held by the generic base.
    /// </summary>
    private AssociateDeviceRequestMessage(Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage original) : base(original) { }
}
