/*
 * Marks an incoming graph edge of its own kind that holds nothing beyond the fields of its EdgeIn
 * base. Construction from values, JSON or XML, JSON writing, member printing, hashing and equality
 * all pass straight to the base. This type adds only its EqualityContract, a fixed Relationship
 * string and the element name that ToXmlAsync writes around the base content.
 */
using Torrinix.Graph.Edges;
using System.Text;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Edges;

[XmlType("HesApplicationVersionDependant", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationVersionDependant : EdgeIn, IHesApplicationVersionDependant
{
    /// <summary>
    /// Returning this type stops an instance from equaling another edge record that has the same
    /// base values.
    /// </summary>
    protected override Type EqualityContract => typeof(HesApplicationVersionDependant);

    public HesApplicationVersionDependant(
        Guid id,
        string? relatedPartitionKey,
        Guid sinkId,
        Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId)
    {

    }

    internal HesApplicationVersionDependant(System.Text.Json.JsonElement json)
        : base(json)
    {

    }

    internal HesApplicationVersionDependant(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {

    }

    [System.Text.Json.Serialization.JsonPropertyName("r")]
    [System.Xml.Serialization.XmlElement("r")]
    public override string Relationship => "Actors/HesApplications/HesApplicationVersionDependant";


    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes are written before elements because an XmlWriter accepts no attributes once child
    /// content has started.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HesApplicationVersionDependant", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("HesApplicationVersionDependant");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// With no members of its own, equality depends only on reference identity or the base
    /// comparison.
    /// </summary>
    public bool Equals(HesApplicationVersionDependant? other) => (object)this == other || base.Equals(other);
}
