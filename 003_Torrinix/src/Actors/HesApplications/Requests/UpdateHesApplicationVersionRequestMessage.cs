/*
 * Request record for the UpdateHesApplicationVersion operation, carrying an
 * IAddHesApplicationVersionRequest payload, a correlation message, the target actor id and an
 * optional source. Its JSON and XML constructors first read the payload from a child named
 * "request" and then hand it, together with the rest of the node, to RequestMessage.
 * ToNotification wraps this request, a response and a target actor in an
 * UpdateHesApplicationVersionNotificationMessage. Writing, formatting and equality all defer to
 * the base, apart from the XML element name and the type-bound EqualityContract.
 */
using Torrinix.Messaging;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;


[XmlType("UpdateHesApplicationVersionRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateHesApplicationVersionRequestMessage : RequestMessage<IAddHesApplicationVersionRequest>, IUpdateHesApplicationVersionRequestMessage, IEquatable<UpdateHesApplicationVersionRequestMessage>
{
    protected override Type EqualityContract => typeof(UpdateHesApplicationVersionRequestMessage);

    #region Constructors

    #region Explicit Constructors
    /// <summary>
    /// The source is optional and reaches the base as null when omitted.
    /// </summary>
    public UpdateHesApplicationVersionRequestMessage(IMessage correlation, Guid actorId, IAddHesApplicationVersionRequest request, RequestSource? source = null) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// The payload is read from the "request" property with GetAddHesApplicationVersionRequest, and
    /// the base constructor then parses the shared fields from the same element.
    /// </summary>
    internal UpdateHesApplicationVersionRequestMessage(JsonElement json) : base(
            request: json.GetAddHesApplicationVersionRequest("request"),
            json)
    {
    }

    /// <summary>
    /// The payload is read from the "request" child element by its own XML reader and passed ahead
    /// of the element, prefix and manager that the base uses for the shared fields.
    /// </summary>
    internal UpdateHesApplicationVersionRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(
            request: xmlElement.GetAddHesApplicationVersionRequestFromElement("request", defaultPrefix: "", nsmgr: nsmgr)!,
            xmlElement: xmlElement,
            defaultPrefix,
            nsmgr: nsmgr)
    {
    }
    #endregion
    #endregion

    #region Write Methods
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Uses the same order as the notification: attributes first, because they can only be written
    /// before child content.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "UpdateHesApplicationVersionRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion

    #region Message Implementation
    /// <summary>
    /// Type discriminator written as _t; the notification built by ToNotification reports this same
    /// string as its RequestType.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/HesApplications/Requests/UpdateHesApplicationVersion";
    #endregion

    #region Notification Message Construction

    /// <summary>
    /// Builds the notification from this request together with the given response and
    /// targetActorId, which ties each request type to its matching notification type.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new UpdateHesApplicationVersionNotificationMessage(
        request: this,
        response: response,
        targetActorId: targetActorId
    );

    #endregion

    #region Object Overrides

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(UpdateHesApplicationVersionRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Copy constructor used by with expressions on this sealed record.
    /// </summary>
    private UpdateHesApplicationVersionRequestMessage(UpdateHesApplicationVersionRequestMessage original) : base(original) { }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Hash and equality both rest on base state, so the two stay consistent.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(UpdateHesApplicationVersionRequestMessage? other) =>
        ReferenceEquals(this, other)
        || base.Equals(other);
    #endregion
}
