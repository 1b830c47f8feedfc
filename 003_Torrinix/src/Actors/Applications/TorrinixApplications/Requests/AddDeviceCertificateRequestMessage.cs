#nullable enable
using System.Text;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Message for <see cref="IAddDeviceCertificateRequest"/>.
/// </summary>
[XmlType("AddDeviceCertificateRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceCertificateRequestMessage : RequestMessage<IAddDeviceCertificateRequest>,
    IAddDeviceCertificateRequestMessage, IEquatable<AddDeviceCertificateRequestMessage>
{
    /// <summary>
    /// Used as self-identifier for messages that implement this interface.  Typically this is the type name of the message.
    /// </summary>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate";

    #region IEquatable Support

    /// <inheritdoc />
    protected override Type? EqualityContract => typeof(AddDeviceCertificateRequestMessage);

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceCertificateRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">
    /// The message this message is replying to, or is associated with.
    /// </param>
    /// <param name="actorId">
    /// The identifier of the <see href="Actor"/> this request is for.
    /// </param>
    /// <param name="request">
    /// The underlying request.
    /// </param>
    /// <param name="source">
    /// The source of the request.
    /// </param>
    public AddDeviceCertificateRequestMessage(IMessage correlation, Guid actorId, IAddDeviceCertificateRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceCertificateRequestMessage"/> class.
    /// </summary>
    /// <param name="json">
    /// The <see cref="JsonElement"/> to convert to a <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </param>
    internal AddDeviceCertificateRequestMessage(JsonElement json)
        : base((IAddDeviceCertificateRequest)AddDeviceCertificateRequestJsonSerializer.GetAddDeviceCertificateRequest(json, "request"),  json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceCertificateRequestMessage"/> class.
    /// </summary>
    /// <param name="xmlElement">
    /// The <see cref="XmlElement"/> to convert to a <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </param>
    /// <param name="defaultPrefix">
    /// The default prefix to use when resolving namespaces.
    /// </param>
    /// <param name="nsmgr">
    /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
    /// </param>
    internal AddDeviceCertificateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base((IAddDeviceCertificateRequest)AddDeviceCertificateRequestXmlSerializer.GetAddDeviceCertificateRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No members are added here, so the base writer emits the whole JSON body, including the
        // request and the "_t" type tag.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute, so the XML readers for this
        // type can find it again.
        await writer.WriteStartElementAsync(null, "AddDeviceCertificateRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written straight after the start element; an XmlWriter rejects
        // attributes once child content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Pairs this request with its response so that the target actor gets one message holding
        // both; the notification's "_rt" tag names the same request type as this message's "_t".
        return new AddDeviceCertificateNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();  
        sb.Append("AddDeviceCertificateRequestMessage");
        sb.Append(" { ");
        // PrintMembers returns true only when it wrote something, so the extra space keeps the
        // output as "Name { a = 1 }" and leaves an empty record as "Name { }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // This type has no members of its own to print, so only the base members appear.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(AddDeviceCertificateRequestMessage? other)
    {
        // The reference check short-circuits the identical case; otherwise equality rests on the
        // base comparison, which includes EqualityContract, so a different record type never
        // compares equal.
        return (object)this == other || base.Equals(other);
    }
    
    /// <inheritdoc />
    AddDeviceCertificateRequestMessage(AddDeviceCertificateRequestMessage original) : base(original)
    {
    }
}
