#nullable enable
using System.Text;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Notification message which contains all necessary context (request, response, and actor id) to process the completion of a <see paran="IAddDeviceCertificateRequestMessage"/>.
/// </summary>
[XmlType("AddDeviceCertificateNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceCertificateNotificationMessage : NotificationMessage, IEquatable<AddDeviceCertificateNotificationMessage>
{
    /// <summary>
    /// Used as self-identifier for messages that implement this interface.  Typically this is the type name of the message.
    /// </summary>
    [XmlElement("_rt")]
    [JsonPropertyName("_rt")]
    public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate";

    #region IEquatable Support

    /// <inheritdoc />
    protected override Type? EqualityContract => typeof(AddDeviceCertificateNotificationMessage);

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceCertificateNotificationMessage"/> class.
    /// </summary>
    /// <param name="request">
    /// The <see paran="IAddDeviceCertificateRequestMessage"/>.
    /// </param>
    /// <param name="response">
    /// The <see cref="IResponseMessage"/>.
    /// </param>
    /// <param name="targetActorId">
    /// The target actor identifier.
    /// </param>
    public AddDeviceCertificateNotificationMessage(IAddDeviceCertificateRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceCertificateNotificationMessage"/> class.
    /// </summary>
    /// <param name="json">
    /// The JSON <see cref="JsonElement"/>.
    /// </param>
    internal AddDeviceCertificateNotificationMessage(JsonElement json) : base(json)
    {   
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceCertificateNotificationMessage"/> class.
    /// </summary>
    /// <param name="xmlElement">
    /// The <see cref="XmlElement"/> to convert to a <see cref="AddDeviceCertificateNotificationMessage"/>.
    /// </param>
    /// <param name="defaultPrefix">
    /// The default prefix to use when resolving namespaces.
    /// </param>
    /// <param name="nsmgr">
    /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
    /// </param>
    internal AddDeviceCertificateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type has no fields of its own, so the base writes the request, the response, the
        // target actor id and the "_rt" tag.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace follow the XmlType attribute, so the XML deserializer can
        // match what is written here.
        await writer.WriteStartElementAsync(null, "AddDeviceCertificateNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because XmlWriter allows no attributes after content
        // has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();  
        sb.Append("AddDeviceCertificateNotificationMessage");
        sb.Append(" { ");
        // A separating space is added only when members were printed, so an empty record still
        // renders as "Name { }".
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
        // Delegates entirely to the base, since this record adds no printable state.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(AddDeviceCertificateNotificationMessage? other)
    {
        // The reference check returns early for the same instance; base.Equals also compares
        // EqualityContract, so two notifications of different request types are never equal even
        // with the same data.
        return (object)this == other || base.Equals(other);
    }
    
    /// <inheritdoc />
    AddDeviceCertificateNotificationMessage(AddDeviceCertificateNotificationMessage original) : base(original)
    {
    }
}
