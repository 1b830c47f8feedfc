/*
 * Models the notification that pairs a GetScopes request with its response for a target actor.
 * GetScopesRequestMessage.ToNotification builds it through the public constructor, and the
 * internal JsonElement and XmlElement constructors rebuild it when the serializer helpers read it
 * back. It adds no state beyond the constant RequestType, so JSON output, member printing, hashing
 * and equality all defer to NotificationMessage. The overridden EqualityContract keeps it unequal
 * to records of other types that hold the same values.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Graph;

namespace Torrinix.Actors.Requests;

/// <summary>
/// Represents the <see cref="NotificationMessage"/> response to a <see cref="GetScopesRequestMessage"/>.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetScopesNotificationMessage")]
public sealed record GetScopesNotificationMessage : NotificationMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(GetScopesNotificationMessage);

    /// <inheritdoc cref="NotificationMessage(IRequestMessage, IResponseMessage, Guid)"/>
    public GetScopesNotificationMessage(IGetScopesRequestMessage request,
                                        IResponseMessage response,
                                        Guid targetActorId) : base(request, response, targetActorId) { }

    /// <inheritdoc cref="NotificationMessage(JsonElement)"/>
    internal GetScopesNotificationMessage(JsonElement json) : base(json) { }

    /// <inheritdoc cref="NotificationMessage(XmlElement, string, XmlNamespaceManager)"/>
    internal GetScopesNotificationMessage(XmlElement xmlElement,
                                         string defaultPrefix,
                                         XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string RequestType => "Actors/Requests/GetScopes";

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Nothing extra is written, because this record adds no fields that the base writer does
        // not already cover.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves the choice of prefix for the urn:ieee:std:2030.5:ns namespace to
        // the writer.
        await writer.WriteStartElementAsync(null, nameof(GetScopesNotificationMessage), "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes once an element's content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // Follows the record layout: with members printed the result reads
        // "GetScopesNotificationMessage { members }", and when PrintMembers returns false it reads
        // "GetScopesNotificationMessage { }".
        var sb = new StringBuilder();
        sb.Append(nameof(GetScopesNotificationMessage));
        sb.Append(" { ");
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(GetScopesNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc/>
    GetScopesNotificationMessage(GetScopesNotificationMessage original) : base(original) { }
}
