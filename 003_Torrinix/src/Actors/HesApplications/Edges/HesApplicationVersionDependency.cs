using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph.Edges;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Class HesApplicationVersionDependency.
/// Implements the <see cref="EdgeOut" />
/// Implements the <see cref="IHesApplicationVersionDependency" />
/// Implements the <see cref="System.IEquatable{HesApplicationVersionDependency}" />
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationVersionDependency")]
public sealed record HesApplicationVersionDependency : EdgeOut, IHesApplicationVersionDependency
{
    /// <summary>
    /// Gets the type used for equality comparison.
    /// </summary>
    /// <value>The type of this record.</value>
    protected override Type EqualityContract => typeof(HesApplicationVersionDependency);

    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationVersionDependency"/> class.
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <param name="relatedPartitionKey">The related partition key.</param>
    /// <param name="sinkId">The sink identifier.</param>
    /// <param name="vertexId">The vertex identifier.</param>
    public HesApplicationVersionDependency(System.Guid id, System.String relatedPartitionKey, System.Guid sinkId, System.Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationVersionDependency"/> class.
    /// </summary>
    /// <param name="json">The json.</param>
    internal HesApplicationVersionDependency(JsonElement json) : base(json)
    {
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationVersionDependency" /> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The namespace prefix reserved for the <see cref="M:System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement``1(System.Xml.XmlElement,System.String,System.String,System.Xml.XmlNamespaceManager,System.Xml.Serialization.XmlElementExtensions.Allocator{``0})" /> namespace, aka its local alias.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal HesApplicationVersionDependency(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }
    /// <summary>
    /// Exports the edge using the specified writer.
    /// </summary>
    /// <param name="writer">The writer.</param>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);
    /// <summary>
    /// Exports the edge to an XML element using the specified writer.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    /// <returns>An asynchronous task object.</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name is taken from nameof, so renaming the class changes the XML element
        // name. The namespace literal must match the XmlType attribute and the serializer's
        // DefaultNamespace for round-trips to agree.
        await writer.WriteStartElementAsync(null, nameof(HesApplicationVersionDependency), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // This must run before child elements are written, because XmlWriter refuses attributes
        // after element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element started above. Every start needs its matching end to keep the
        // writer's nesting balanced.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The class full name.
    /// </summary>
    [JsonPropertyName("r"), XmlElement("r")]
    public override string Relationship => "Actors/HesApplications/HesApplicationVersionDependency";

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public override string ToString() {
        // This overrides the generated ToString but keeps the record layout, and nameof keeps the
        // printed name in step with the class name.
        var builder = new StringBuilder();
        _ = builder.Append(nameof(HesApplicationVersionDependency));
        _ = builder.Append(" { ");
        // The trailing space appears only if PrintMembers appended members. An empty result is
        // "HesApplicationVersionDependency { }", and one member gives
        // "HesApplicationVersionDependency { a = 1 }".
        if(PrintMembers(builder))
            _ = builder.Append(' ');

        _ = builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Prints the type contents using the specified builder.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <returns><c>true</c> if any member was printed, <c>false</c> otherwise.</returns>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
    public override int GetHashCode() => base.GetHashCode();
    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns><c>true</c> if the current object is equal to the <paramref name="other" /> parameter; otherwise, <c>false</c>.</returns>
    public bool Equals(HesApplicationVersionDependency? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Private copy constructor used by the record's clone for "with" expressions. base(original)
    /// copies the inherited edge state, so any field later added to this record must be copied here
    /// too.
    /// </summary>
    private HesApplicationVersionDependency(HesApplicationVersionDependency original) : base(original) { }
}
