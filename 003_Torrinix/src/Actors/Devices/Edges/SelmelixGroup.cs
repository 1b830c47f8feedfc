using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Represents a SelmelixGroup edge.
/// </summary>
[XmlType("SelmelixGroup", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGroup : EdgeIn, ISelmelixGroup
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixGroup);

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGroup"/> class.
    /// </summary>
    /// <param name="id">The unique identifier.</param>
    /// <param name="relatedPartitionKey">The related partition key.</param>
    /// <param name="sinkId">The sink vertex identifier.</param>
    /// <param name="vertexId">The vertex identifier.</param>
    public SelmelixGroup(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGroup"/> class from JSON.
    /// </summary>
    /// <param name="json">The JSON element.</param>
    internal SelmelixGroup(in JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGroup"/> class from XML.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal SelmelixGroup(in global::System.Xml.XmlElement xmlElement,
        string? defaultPrefix,
        global::System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Adds no members of its own, so the JSON form is exactly the base edge's; the "r" value
        // comes from the overridden Relationship.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record, or
        // documents written here will not read back as a SelmelixGroup.
        await writer.WriteStartElementAsync(null, "SelmelixGroup", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because an XmlWriter cannot add attributes once
        // element content has started.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/SelmelixGroup";

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SelmelixGroup");
        sb.Append(" { ");
        // PrintMembers returns true only when it wrote something, so the separating space is added
        // just then, giving "SelmelixGroup { }" for an empty member list.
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
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(SelmelixGroup? other)
    {
        // Same-instance shortcut; otherwise the base comparison decides, which includes
        // EqualityContract so a Site never equals a SelmelixGroup.
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        return base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by the record's with-expressions; it delegates entirely to the base
    /// because this type has no fields of its own.
    /// </summary>
    private SelmelixGroup(SelmelixGroup original) : base(original)
    {
    }
}
