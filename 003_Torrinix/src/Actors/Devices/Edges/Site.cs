using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Edges;

/// <summary>
/// Represents a Site edge.
/// </summary>
[XmlType("Site", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Site : EdgeIn, ISite
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(Site);

    /// <summary>
    /// Initializes a new instance of the <see cref="Site"/> class.
    /// </summary>
    /// <param name="id">The unique identifier.</param>
    /// <param name="relatedPartitionKey">The related partition key.</param>
    /// <param name="sinkId">The sink vertex identifier.</param>
    /// <param name="vertexId">The vertex identifier.</param>
    public Site(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Site"/> class from JSON.
    /// </summary>
    /// <param name="json">The JSON element.</param>
    internal Site(in JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Site"/> class from XML.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal Site(in global::System.Xml.XmlElement xmlElement,
        string? defaultPrefix,
        global::System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No extra members, so the JSON is the base edge's output with the "r" value taken from
        // Relationship.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // Uses the "Site" name and namespace from the XmlType attribute; a mismatch would break
        // reading the element back as a Site.
        await writer.WriteStartElementAsync(null, "Site", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before child elements, since the writer rejects attributes
        // after element content begins.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/Devices/Site";

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("Site");
        sb.Append(" { ");
        // The space is appended only when members were printed, so an empty list still yields
        // "Site { }".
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
    public bool Equals(Site? other)
    {
        // Reference check avoids the full comparison; the base Equals also compares
        // EqualityContract, keeping Site distinct from other edge types.
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        return base.Equals(other);
    }

    /// <summary>
    /// Copy constructor for with-expressions; the base copies all state because Site declares none.
    /// </summary>
    private Site(Site original) : base(original)
    {
    }
}
