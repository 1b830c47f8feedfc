/*
 * Represents an edge into a vertex that carries a sink ID, a target vertex ID and a relationship
 * name supplied by each subtype. Instances are built from values, from JSON or from XML, and are
 * written back out through ToJson or ToXmlAsync. Both formats use the keys "pk" for SinkId, "r"
 * for Relationship and "rid" for VertexId. On read, the stored "r" must equal the subtype's
 * Relationship, which ties each payload to one concrete subtype. Type is fixed to EdgeType.In and
 * is not read from the input.
 */
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Edges
{
    /// <summary>
    /// Defines an edge that is in relationship from a source to a vertex destination.
    /// </summary>
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EdgeIn")]
    public abstract record EdgeIn : Edge, IEdgeIn
    {
        /// <summary>
        /// The parameter order (id, partition key, sink, vertex) is what
        /// EdgeCollectionRequest.CreateInExpression looks up by reflection, so reordering or
        /// retyping these parameters breaks that factory.
        /// </summary>
        protected EdgeIn(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey)
        {
            SinkId = sinkId;
            VertexId = vertexId;
        }

        protected EdgeIn(JsonElement json) : base(json)
        {
            // Relationship is the subtype's own constant, so a payload written by a different
            // EdgeIn subtype is rejected here before any other field is read.
            if (json.GetString("r") != Relationship)
                throw new JsonException("Invalid discriminator specified.");

            // These keys must stay in step with ToJson, which writes SinkId under "pk" and
            // VertexId under "rid".
            SinkId = json.GetGuid("pk");
            VertexId = json.GetGuid("rid");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdgeIn"/> class using the specified <see cref="XmlElement"/> and namespaces.
        /// </summary>
        protected EdgeIn(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            // A discriminator mismatch in XML also raises JsonException, so callers see the same
            // exception type for both formats.
            if (xmlElement.GetStringFromElement("r", defaultPrefix, nsmgr) != Relationship)
                throw new JsonException("Invalid discriminator specified.");
            SinkId = xmlElement.GetGuidFromElement("pk", defaultPrefix, nsmgr);
            VertexId = xmlElement.GetGuidFromElement("rid", defaultPrefix, nsmgr);
        }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The base fields are written first, then the three fields of this type, using the
            // same keys that the JSON constructor reads.
            base.ToJson(writer);
            writer.WriteGuid("pk", SinkId);
            writer.WriteString("r", Relationship);
            writer.WriteGuid("rid", VertexId);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace repeat the XmlType attribute on this record, so the
            // XML written here matches what that attribute declares.
            await writer.WriteStartElementAsync(null, "EdgeIn", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // The child elements are written with a null prefix and namespace, so they take
            // whatever default namespace the enclosing element set.
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteGuidToElementAsync("pk", null, null, SinkId).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("r", null, null, Relationship).ConfigureAwait(false);
            await writer.WriteGuidToElementAsync("rid", null, null, VertexId).ConfigureAwait(false);
        }

        /// <summary>
        /// The source associated with this edge.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("pk"), XmlElement("pk")]
        public Guid SinkId { get; init; }

        /// <summary>
        /// The type of this edge.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("t"), XmlElement("t")]
        public override EdgeType Type => EdgeType.In;

        /// <summary>
        /// The destination vertex associated with this edge.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("rid"), XmlElement("rid")]
        public Guid VertexId { get; init; }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append(nameof(EdgeIn));
            builder.Append(" { ");
            // PrintMembers here always returns true, so the output always has the form "EdgeIn {
            // ... }" with a space before the closing brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// The relationship type of this edge.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("r"), XmlElement("r")]
        public abstract string Relationship { get; }

        /// <inheritdoc />
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // The separator is added only when the base printed something, which avoids a leading
            // comma.
            if(base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(SinkId)).Append(" = ").Append(SinkId);
            builder.Append(", ");
            builder.Append(nameof(Relationship)).Append(" = ").Append(Relationship);
            builder.Append(", ");
            builder.Append(nameof(VertexId)).Append(" = ").Append(VertexId);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash folds in the base hash, then SinkId, then VertexId, using the multiplier
            // -1521134295. Relationship is left out, as it is in Equals, so two edges that agree
            // on those values hash and compare alike.
            return (((base.GetHashCode() * -1521134295) + System.Collections.Generic.EqualityComparer<Guid>.Default.GetHashCode(SinkId)) * -1521134295) + System.Collections.Generic.EqualityComparer<Guid>.Default.GetHashCode(VertexId);
        }
        /// <inheritdoc />
        public virtual bool Equals(EdgeIn? other) => (object)this == other || (base.Equals(other) && System.Collections.Generic.EqualityComparer<Guid>.Default.Equals(SinkId, other.SinkId) && System.Collections.Generic.EqualityComparer<Guid>.Default.Equals(VertexId, other.VertexId));
    }
}
