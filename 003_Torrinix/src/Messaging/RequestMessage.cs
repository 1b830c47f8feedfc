/*
 * Abstract base for request messages that adds an optional RequestSource to Message and requires
 * each concrete request to turn itself into a notification. Source is read from and written to the
 * "_s" key in both JSON and XML, after the base members. It also takes part in ToString, equality
 * and hashing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Messaging;

/// <summary>
/// A RequestMessage is a message that requests an operation of some type to be performed by the server. 
/// </summary>
[XmlType("RequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record RequestMessage : Message, IRequestMessage
{
    /// <summary>
    /// Each concrete request supplies how a response and a target actor id become a
    /// NotificationMessage.
    /// </summary>
    protected internal abstract NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId);

    protected override Type EqualityContract => typeof(RequestMessage);

    public RequestMessage(IMessage correlation, Guid actorId, RequestSource? source = null)
        : base(correlation, actorId)
    {
        Source = source;
    }

    protected RequestMessage(JsonElement json) : base(json)
    {
        // The Try reader yields a nullable RequestSource, which is stored as is.
        Source = json.TryGetRequestSource("_s");
    }

    protected RequestMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Source = xmlElement.TryGetRequestSourceFromElement("_s", "", nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Written after the base members; keep the key in step with the reading constructors and
        // the property attributes.
        writer.SafeWriteEnum("_s", Source);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteEnumToElementAsync("_s", null, null, Source).ConfigureAwait(false);
    }

    /// <summary>
    /// The same "_s" name appears in these attributes, both reading constructors and both writers,
    /// so change them together.
    /// </summary>
    [JsonPropertyName("_s")]
    [XmlElement("_s")]
    public RequestSource? Source { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("RequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // This method is only called from within a "{ ... }" section.
        if (base.PrintMembers(builder))
            builder.Append(", ");

        // The separator is added only when the base printed something, e.g. "A = 1, Source = X"
        // versus "Source = X". Returning true every time makes ToString add the closing space.
        builder.Append("Source = ");
        builder.Append(Source.ToString());
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode() * -1521134295 + EqualityComparer<RequestSource?>.Default.GetHashCode(Source);

    /// <inheritdoc />
    public virtual bool Equals(RequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<RequestSource?>.Default.Equals(Source, other.Source);
}
