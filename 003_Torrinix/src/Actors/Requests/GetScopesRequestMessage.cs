using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Requests;

/// <summary>
/// Marker interface that lets GetScopesNotificationMessage accept only a scopes request as its
/// request.
/// </summary>
[AddTypeDiscriminator]
public interface IGetScopesRequestMessage : IRequestMessage;

/// <summary>
/// Represents the <see cref="RequestMessage"/> to request the scopes of an actor.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetScopesRequestMessage")]
public sealed record GetScopesRequestMessage : RequestMessage, IGetScopesRequestMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(GetScopesRequestMessage);

    /// <summary>
    /// Constructs an instance of <see cref="GetScopesRequestMessage"/>.
    /// </summary>
    /// <param name="correlation"><see cref="IMessage"/> containing the Id to correlate to this request and optionally the ETag.</param>
    /// <param name="actorId">The target actor for this request.</param>
    /// <param name="source">Source of the request (e.g. the localized or remote host).</param>
    public GetScopesRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = null)
        : base(correlation, actorId, source) { }

    /// <inheritdoc cref="GetScopesRequestMessage(IMessage, Guid, RequestSource?)"/>
    internal GetScopesRequestMessage(JsonElement json) : base(json) { }

    /// <inheritdoc cref="GetScopesRequestMessage(IMessage, Guid, RequestSource?)"/>
    internal GetScopesRequestMessage(XmlElement xmlElement,
                                     string defaultPrefix,
                                     XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Requests/GetScopes";

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This request has no fields of its own, so only the base request fields are written.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Writes the element in the IEEE 2030.5 namespace under the record's type name, matching
        // the XmlType attribute, so XML readers can tell this request apart from other requests.
        await writer.WriteStartElementAsync(null, nameof(GetScopesRequestMessage), "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        // Attributes are written before child elements because an XmlWriter cannot add attributes
        // once a child element has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new GetScopesNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        // Builds the same "Name { members }" shape as the compiler's record ToString, with the
        // record's own name in front.
        var sb = new StringBuilder();
        sb.Append(nameof(GetScopesRequestMessage));
        sb.Append(" { ");
        // The extra space is added only when PrintMembers wrote something, so a record with no
        // members prints as "Name { }".
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(GetScopesRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc/>
    GetScopesRequestMessage(GetScopesRequestMessage original) : base(original) { }
}
