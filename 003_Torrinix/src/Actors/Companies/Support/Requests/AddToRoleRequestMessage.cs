using System.Text.Json;
using System.Xml;
using Torrinix.Messaging;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
///
/// (Generated)
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddToRoleRequestMessage")]
public sealed record AddToRoleRequestMessage : RequestMessage<IRoleRequest>, IAddToRoleRequestMessage, IEquatable<AddToRoleRequestMessage>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof (AddToRoleRequestMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="AddToRoleRequestMessage" /> class.
    /// </summary>
    public AddToRoleRequestMessage(IMessage? correlation, Guid actorId, IRoleRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddToRoleRequestMessage"/> class from json.
    /// </summary>
    internal AddToRoleRequestMessage(JsonElement json)
        : base(
            json.GetRoleRequest("request"),
            json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddToRoleRequestMessage"/> class from xml.
    /// </summary>
    internal AddToRoleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(
            xmlElement.GetRoleRequestFromElement("request", defaultPrefix: defaultPrefix, nsmgr: nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr)
    {
    }

    /// <summary>
    /// Serializes this <see cref="AddToRoleRequestMessage"/> as json using a <see cref="Utf8JsonWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter"/> to write the serialized object to.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The body is left to the base writer, including the role request it was given in the
        // constructor.
        base.ToJson(writer);
    }

    /// <summary>
    /// Serializes this <see cref="AddToRoleRequestMessage" /> as xml using a <see cref="XmlWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter"/> to write the serialized object to.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must stay in step with the XmlType attribute and with the
        // reader in the XML serializer class.
        await writer.WriteStartElementAsync(null, "AddToRoleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Write attributes...
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Write elements...
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [XmlElement("_t")]
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    public override string Type => "Actors/Companies/Support/Requests/AddToRole";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Each request type makes its own matching notification, so subscribers can tell an
        // AddToRole reply from other replies.
        return new AddToRoleNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // This mirrors the record's usual ToString format but with a fixed type name.
        var builder = new System.Text.StringBuilder();
        builder.Append("AddToRoleRequestMessage");
        builder.Append(" { ");

        // The trailing space is added only when members were printed, so an empty body prints as
        // "{ }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(AddToRoleRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);


    /// <summary>
    /// This is the copy constructor for record "with" expressions, and it must chain to the base
    /// copy to keep the correlation, actor and request.
    /// </summary>
    private AddToRoleRequestMessage(AddToRoleRequestMessage original)
        : base(original)
    {
    }

}
