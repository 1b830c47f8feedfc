using Torrinix.Graph;
using Torrinix.Graph.Edges;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Edges;


// IEEE 2030.5.

/// <summary>
/// Represents an edge from the HesApplication Vertex, that describes the last known <see cref="IIdentifiedObject"/> 
/// message instance. This version number can be thought of as a pointer to the last known HesApplicationVersionJson
/// edge. This object is always the pointer to a <seealso cref="IHesApplicationVersion"/> identity.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationVersion")]
public sealed record HesApplicationVersion : EdgeOut, IHesApplicationVersion
{
    /// <summary>
    /// Creates a new <see cref="HesApplicationVersion"/> edge between a vertex and its sink.
    /// </summary>
    /// <param name="id">The identifier of the edge.</param>
    /// <param name="relatedPartitionKey">The partition key of the related vertex.</param>
    /// <param name="sinkId">The identifier of the sink vertex.</param>
    /// <param name="vertexId">The identifier of the source vertex.</param>
    public HesApplicationVersion(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

    /// <summary>
    /// Implements the <see cref="HesApplicationVersion"/> element deserialization
    /// and validation on value assignment for property <see cref="IGraphSerializable.FromJson"/>.
    /// </summary>
    /// <param name="json">A parent <see cref="JsonElement"/> to extract data ascribed to a <see cref="HesApplicationVersion"/>.</param>
    internal HesApplicationVersion(JsonElement json) : base(json) { }

    /// <summary>
    /// Implements the <see cref="HesApplicationVersion"/> element deserialization and validation on value assignment 
    /// for property <see cref="IXmlSerialize.FromXml"/>.
    /// </summary>
    /// <param name="xmlElement">A parent <see cref="XmlElement"/> to extract data ascribed to a <see cref="HesApplicationVersion"/>.</param>
    internal HesApplicationVersion(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <summary>
    /// Serializes and writes the <see cref="HesApplicationVersion"/> adhering to <seealso cref="HesApplicationVersionJsonSerializer"/>
    /// and provides validations of written output. use convenience function serializer that ignores default values.
    /// </summary>
    /// <example>
    /// This code shows how to approach the <see cref="ToJson"/> method for wire delivery:.
    /// <code>
    ///   writer.WriteStartObject("mySetGroup");
    ///     writer.WriteSafeStartArray("mySetTopGroup");
    ///       value.ToJson(writer);
    ///     writer.WriteSafeEndArray("mySetTopGroup");
    ///   writer.WriteEndObject("mySetGroup");
    /// </code>
    ///</example>
    /// <param name="writer">The incoming <see cref="Utf8JsonWriter"/> reference type instance. cannot be null.</param>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Provides the serialization bytes for <see cref="HesApplicationVersion"/> structure attributes and elements.
    /// </summary>
    /// <param name="writer">the <see cref="XmlWriter"/> reference shared from the parent in which this method has been called.</param>
    /// <returns>a constructed <see cref="ValueTask"/> in which this task scoped process represents. cannot be null.</returns>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Only the start and end of the element are written here; attributes and child elements
        // come from the EdgeOut base through WriteXmlAttributesAsync and WriteXmlElementsAsync, so
        // this record adds no fields of its own.
        await writer.WriteStartElementAsync(null, "HesApplicationVersion", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go first because an XmlWriter rejects attributes after child content;
        // swapping these two calls would break base attribute output.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Every path through this method closes the element it opened, so a parent writer can keep
        // writing siblings after it returns.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the unique <seealso cref="string"/> representation of the relationship's type.
    /// </summary>
    [JsonPropertyName("r")]
    [XmlElement("r")]
    public override string Relationship => "Actors/HesApplications/HesApplicationVersion";
}
