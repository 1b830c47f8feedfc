using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Text;
using Torrinix.Graph;
using Torrinix.Messaging;
using System.Text.Json;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Torrinix.Graph.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "QueryRequestMessage")]
public sealed record QueryRequestMessage : GraphTokenRequestMessage<IGraphQueryRequest>, IQueryRequestMessage
{
    /// <summary>
    /// Creates a QueryRequestMessage record
    /// </summary>
    /// <param name="correlation">The delegate request correlation</param>
    /// <param name="actorId">The actor id performing the request.</param>
    /// <param name="request">The delegated graph request.</param>
    /// <param name="source">The request source.</param>
    public QueryRequestMessage(IMessage correlation, Guid actorId, IGraphQueryRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Deserialization from Json element.
    /// </summary>
    /// <param name="json">The json element to deserialize.</param>
    /// <returns>A new <see cref="QueryRequestMessage"/>.</returns>
    internal QueryRequestMessage(JsonElement json) : base(json.GetGraphQueryRequest("request"), json)
    {
        
    }

    /// <summary>
    /// Deserialization from <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="defaultPrefix">default prefix to use for namespace.</param>
    /// <param name="nsmgr">The namespace manager to use.</param>
    /// <returns>A new <see cref="QueryRequestMessage"/>.</returns>
    internal QueryRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetGraphQueryRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
        
    }

    /// <summary>
    /// Serialize <see cref="QueryRequestMessage"/> to json.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Serialize <see cref="QueryRequestMessage"/> to XML.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    /// <returns>A task.</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "QueryRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Uniquely identifies a specific type of request.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Graph/Requests/Query";

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new QueryNotificationMessage((IQueryRequestMessage) this, response, targetActorId);
    }

    /// <summary>
    /// Generates a string representation of the <see cref="QueryRequestMessage"/> object.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("QueryRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Appends the members of the <see cref="QueryRequestMessage"/> object to the provided <see cref="StringBuilder" />.
    /// </summary>
    /// <param name="builder">The builder.</param>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Indicates whether the current <see cref="QueryRequestMessage"/> is equal to another <see cref="QueryRequestMessage"/>.
    /// </summary>
    /// <param name="other">The <see cref="QueryRequestMessage" /> to compare.</param>
    public bool Equals(QueryRequestMessage? other)
    {
        return (ReferenceEquals(this, other) || base.Equals(other));
    }
}
