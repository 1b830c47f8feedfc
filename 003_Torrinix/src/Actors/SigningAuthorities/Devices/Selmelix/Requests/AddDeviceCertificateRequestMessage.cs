/*
 * Wraps an IAddDeviceCertificateRequest in the shared RequestMessage envelope. The message can be
 * built in code or rebuilt from JSON or XML, and written back to either. When rebuilding, the
 * nested request is parsed from its "request" member before the base reads the envelope from the
 * same element. ToNotification pairs the request with a response, and equality, hashing and
 * printing all defer to the base record.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceCertificateRequestMessage")]
public sealed record AddDeviceCertificateRequestMessage : Torrinix.Messaging.RequestMessage<IAddDeviceCertificateRequest>, IAddDeviceCertificateRequestMessage, System.IEquatable<AddDeviceCertificateRequestMessage>
{
    /// <summary>
    /// Constant discriminator, serialized as "_t" in both JSON and XML, and the same for every
    /// instance of this type.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [System.Xml.Serialization.XmlElement("_t")]
    public override string Type => "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate";

    protected override System.Type EqualityContract => typeof(AddDeviceCertificateRequestMessage);

    public AddDeviceCertificateRequestMessage(Torrinix.Messaging.IMessage correlation, System.Guid actorId, IAddDeviceCertificateRequest request, Torrinix.Messaging.RequestSource? source = default) : base(correlation, actorId, request, source)
    {
        
    }

    internal AddDeviceCertificateRequestMessage(System.Text.Json.JsonElement json) : base(AddDeviceCertificateRequestJsonSerializer.GetAddDeviceCertificateRequest(json, "request"), json)
    {
    }
    
    /// <summary>
    /// The nested request is looked up under "request" with nsmgr and an empty string in place of
    /// defaultPrefix; only the base receives the caller's prefix.
    /// </summary>
    internal AddDeviceCertificateRequestMessage(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr) : base(AddDeviceCertificateRequestXmlSerializer.GetAddDeviceCertificateRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Attributes can only be written while the start tag is still open, before any child
        // element, so this order of writes cannot change.
        await writer.WriteStartElementAsync(prefix: null, localName: "AddDeviceCertificateRequestMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId)
    {
        return new AddDeviceCertificateNotificationMessage(this, response, targetActorId);
    }
    
    public override string ToString()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append("AddDeviceCertificateRequestMessage");
        builder.Append(" { ");
        // PrintMembers reports whether it wrote anything, so a space goes before the brace only
        // then; with nothing written the result is "AddDeviceCertificateRequestMessage { }" with a
        // single space.
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
         return base.PrintMembers(builder);
    }
    
    public override int GetHashCode() => base.GetHashCode();
    /// <summary>
    /// The same reference returns true at once; otherwise the base comparison decides.
    /// </summary>
    public bool Equals(AddDeviceCertificateRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by record cloning, so a with-expression keeps the exact type.
    /// </summary>
    private AddDeviceCertificateRequestMessage(AddDeviceCertificateRequestMessage original) : base(original)
    {
    }
}
