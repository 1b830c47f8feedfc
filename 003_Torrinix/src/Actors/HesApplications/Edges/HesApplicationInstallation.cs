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
/// Class HesApplicationInstallation.
/// Implements the <see cref="EdgeOut" />
/// Implements the <see cref="IHesApplicationInstallation" />
/// Implements the <see cref="System.IEquatable{HesApplicationInstallation}" />
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationInstallation")]
public sealed record HesApplicationInstallation : EdgeOut, IHesApplicationInstallation
{
    /// <summary>
    /// Gets the type used for equality comparison.
    /// </summary>
    /// <value>The type of this record.</value>
    protected override Type EqualityContract => typeof(HesApplicationInstallation);

    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationInstallation"/> class.
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <param name="relatedPartitionKey">The related partition key.</param>
    /// <param name="sinkId">The sink identifier.</param>
    /// <param name="vertexId">The vertex identifier.</param>
    public HesApplicationInstallation(System.Guid id, System.String relatedPartitionKey, System.Guid sinkId, System.Guid vertexId)
        : base(id, relatedPartitionKey, sinkId, vertexId) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationInstallation"/> class.
    /// </summary>
    /// <param name="json">The json.</param>
    internal HesApplicationInstallation(JsonElement json) : base(json)
    {
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationInstallation" /> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The namespace prefix reserved for the <see cref="M:System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement``1(System.Xml.XmlElement,System.String,System.String,System.Xml.XmlNamespaceManager,System.Xml.Serialization.XmlElementExtensions.Allocator{``0})" /> namespace, aka its local alias.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal HesApplicationInstallation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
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
        // The element name comes from nameof, so renaming the class renames the XML element. The
        // namespace literal must stay equal to the XmlType attribute and to the serializer's
        // DefaultNamespace, or the written element will not match what is read back.
        await writer.WriteStartElementAsync(null, nameof(HesApplicationInstallation), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child content. XmlWriter rejects attributes once
        // an element has content, so this call has to stay ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above. Exactly one end is needed for the start, or the
        // writer's nesting goes out of step.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The class full name.
    /// </summary>
    [JsonPropertyName("r"), XmlElement("r")]
    public override string Relationship => "Actors/HesApplications/HesApplicationInstallation";

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public override string ToString() {
        // This replaces the record's generated ToString with the same "Name { members }" layout,
        // taking the name from nameof so it follows a rename.
        var builder = new StringBuilder();
        _ = builder.Append(nameof(HesApplicationInstallation));
        _ = builder.Append(" { ");
        // The space is added only when PrintMembers reports that it wrote something. That gives
        // "HesApplicationInstallation { }" with no members and "HesApplicationInstallation { a = 1
        // }" with one.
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
    public bool Equals(HesApplicationInstallation? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Private copy constructor used by the record's clone for "with" expressions. base(original)
    /// copies the inherited edge state, so any field added here must also be copied in this
    /// constructor.
    /// </summary>
    private HesApplicationInstallation(HesApplicationInstallation original) : base(original) { }
}
